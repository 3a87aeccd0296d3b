using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Threading;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.SubscriptionErrors;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Proxy;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService
{
    /// <summary>
    /// Manages all Subscriptions used in SiplacePro.
    /// </summary>
    public class SubscriptionService : IDisposable, IProxy
    {

        #region FIELDS

        /// <summary>
        /// These flags are set only by subscribing with ObjectType.All. Subscribing to any other
        /// type leaves the move and swap flags unchanged.
        /// </summary>
        bool _bSubscribeToMoveUpdateAll;
        bool _bSubscribeToObjectUpdateAll;
        bool _bSubscribeToSwapUpdateAll;

        /// <summary>
        /// The delete and update AID lists are kept duplicate-free by the Subscribe methods, so a
        /// single Unsubscribe removes a subscription completely.
        /// </summary>
        private readonly List<AssociationId> _associationDeleteSubscriptions = new List<AssociationId>();
        private readonly List<AssociationId> _associationUpdateSubscriptions = new List<AssociationId>();
        /// <summary>
        /// This list may hold duplicates: each non-All subscribe adds an entry and each unsubscribe
        /// removes one, so N subscribes need N unsubscribes before the type stops matching.
        /// </summary>
        private readonly List<ObjectType> _objectUpdateSubscriptions = new List<ObjectType>();
        private readonly List<PropertyId> _setPropertyUpdateSubscriptions = new List<PropertyId>();

        private readonly Session _session;

        #endregion

        #region TOR FUNCTIONS
        /// <summary>
        /// Internal constructor used by the SiplaceProAccess object.
        /// </summary>
        /// <param name="session"> Current Session object. </param>
        internal SubscriptionService(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// Free a subscription service by releasing a list of substantiated objects
        /// </summary>
        public void Dispose()
        {
            // Only the lists are cleared. The All flags and the attached event handlers remain as
            // they were.
            _setPropertyUpdateSubscriptions?.Clear();
            _associationUpdateSubscriptions?.Clear();
            _objectUpdateSubscriptions?.Clear();
            _associationDeleteSubscriptions?.Clear();
        }

        #endregion

        #region PUBLIC FUNCTIONS

        /// <summary>
        ///  Check wether we have an update for that hopper, hot hoppers are filtered out.
        /// </summary>
        /// <returns></returns>
        public bool IsValidPropertyUpdate(PropertyId id)
        {
            // hot hoppers are filtered out of the server level, so no
            // need to play these games anymore
            return true;
        }


        /// <summary>
        /// This functions makes no sense and will have no effect.
        /// </summary>
        /// <param name="id"> Object Server Type. </param>
        [Obsolete("This method makes no sense and has no effect.")]
        public void SubscribeToAssociationDelete(ObjectServerType id)
        {
            //not supported here
        }


        /// <summary>
        /// Subscribe to when an object is deleted from another object.
        /// Example: Subscribe to when a PartInstance is deleted from a Machine.
        /// </summary>
        /// <param name="associationId">  Association ID to the object you are subscribing to. </param>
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
        ///  Subscribe to an ssociation.
        /// </summary>
        /// <param name="id"> Association ID. </param>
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
        ///  Subscribe to a move update.
        /// </summary>
        /// <param name="id"> Sobject type. </param>
        public void SubscribeToMoveUpdate(ObjectType id)
        {
            try
            {
                // Any type other than All is ignored, so per-type move filtering has to come from
                // association update subscriptions.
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
        ///  Subscribe to a object update.
        /// </summary>
        /// <param name="id"> Sobject type. </param>
        public void SubscribeToObjectUpdate(ObjectType id)
        {
            try
            {
                // All only sets the flag and does not add to the list, so unsubscribing All later
                // leaves individual type subscriptions in place.
                if (id == ObjectType.All)
                {
                    _bSubscribeToObjectUpdateAll = true;
                }
                else
                {
                    // No Contains check is made here, unlike the property and association
                    // subscriptions.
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
        ///  Subscribe to a property update.
        /// </summary>
        /// <param name="id"> Property Id. </param>
        public void SubscribeToPropertyUpdate(PropertyId id)
        {
            try
            {
                // Repeated subscribes to the same property are collapsed into one entry.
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
        ///  Subscribe to a swap update.
        /// </summary>
        /// <param name="id"> Sobject type. </param>
        public void SubscribeToSwapUpdate(ObjectType id)
        {
            try
            {
                // As with moves, only All has an effect here.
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
        ///  This function makes no sense and has no effect.
        /// </summary>
        /// <param name="id"> Object Server Type. </param>
        [Obsolete("This method makes no sense and has no effect.")]
        public void UnsubscribeToAssociationDelete(ObjectServerType id)
        {
            //not supported here
        }
        /// <summary>
        ///  Unsubscribe to an object delete.
        /// </summary>
        /// <param name="associationId"> AssociationID to delete. </param>
        public void UnsubscribeToAssociationDelete(AssociationId associationId)
        {
            try
            {
                // Unsubscribing an id that was never subscribed is a no-op.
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
        ///  Unsubscribe to an association.
        /// </summary>
        /// <param name="id"> What the Association ID is. </param>
        public void UnsubscribeToAssociationUpdate(AssociationId id)
        {
            try
            {
                // List.Remove returns false for an absent id, so unsubscribing an unknown AID does
                // nothing.
                _associationUpdateSubscriptions.Remove(id);
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscriptionManager:UnsubscribeToAssociationUpdate got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
        }
        
        /// <summary>
        ///  Unsubscribe to a move update.
        /// </summary>
        /// <param name="id"> Sobject type that is to be unsubscribed. </param>
        public void UnsubscribeToMoveUpdate(ObjectType id)
        {
            try
            {
                // Only All clears the flag. Other types are ignored, mirroring
                // SubscribeToMoveUpdate.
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
        ///  Unsubscribe to an object update.
        /// </summary>
        /// <param name="id"> Sobject type that is to be unsubscribed. </param>
        public void UnsubscribeToObjectUpdate(ObjectType id)
        {
            try
            {
                // Clearing All leaves individually subscribed types active.
                if (id == ObjectType.All)
                {
                    _bSubscribeToObjectUpdateAll = false;
                }
                else
                {
                    // Removes one occurrence only; see the note on duplicate type entries.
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
        ///  Unsubscribe to a property update.
        /// </summary>
        /// <param name="id"> PropertyID of the property to be unsubscribed. </param>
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
        ///  Unsubscribe to a swap update.
        /// </summary>
        /// <param name="id"> Object type that is to be unsubscribed. </param>
        public void UnsubscribeToSwapUpdate(ObjectType id)
        {
            try
            {
                // Only All clears the swap flag.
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

        #endregion

        #region INTERNAL FUNCTIONS

        /// <summary>
        ///  Sends move updates to any listener.
        /// </summary>
        /// <param name="args"> Update move parameters. </param>
        /// <param name="eventToFire"> Subscribed move update event to fire. </param>
        internal void FireSubscribedMoveUpdate(MoveUpdateArgs args, SubscribedMoveUpdateEvent eventToFire)
        {
            try
            {
                // Log4net context parameters are captured on the calling thread so that, when the
                // handler runs through the session callback on another thread, its log lines carry
                // the same context as the notification that caused them.
                var parametersFromCallerThread = Log4NetRuntimeContextScope.CurrentParameters;
                if (eventToFire != null)
                {

                    // When the session requires it, the handler is handed to the session callback
                    // instead of being invoked on the calling thread. Without a session, the
                    // handler is invoked directly.
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback callback = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parametersFromCallerThread))
                            {
                                eventToFire(this, args);
                            }
                        };
                        _session?.SendCallback(callback); // Start callback
                    }
                    else
                    {
                        eventToFire(this, args);
                    }
                }
            }
            catch (Exception ex)
            {
                // Handler exceptions are logged and swallowed, so a failing subscriber does not
                // stop the remaining arguments of the same notification from being fired. The
                // Subscribe and Unsubscribe methods, by contrast, rethrow.
                Logger.DoLog(Logger.LogLevel.Error, "{0} callback got exception: {1}", eventToFire, ex);
            }
        }

        /// <summary>
        ///  Sends object updates to any listener.
        /// </summary>
        /// <param name="args"> Update object parameters. </param>
        /// <param name="eventToFire"> Subscribed update object event to fire. </param>
        internal void FireSubscribedObjectUpdate(ObjectUpdateArgs args, SubscribedObjectUpdateEvent eventToFire)
        {
            try
            {
                var parametersFromCallerThread = Log4NetRuntimeContextScope.CurrentParameters;
                if (eventToFire != null)
                {

                    // Same dispatch rule as the move case: session callback when required, direct
                    // call otherwise.
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback callback = delegate
                                                          {
                                                              using (
                                                                  new Log4NetRuntimeContextScope(
                                                                      parametersFromCallerThread))
                                                              {
                                                                  eventToFire(this, args);
                                                              }
                                                          };
                        _session?.SendCallback(callback); // Start callback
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
        ///  Sends property updates to any listener.
        /// </summary>
        /// <param name="updateArgs"> Update property parameters. </param>
        /// <param name="eventToFire"> Subscribed update property event to fire. </param>
        /// <param name="listOfArgs"> Other update listeners. </param>
        internal void FireSubscribedPropertyUpdate(PropertyUpdateArgs updateArgs, SubscribedPropertyUpdateEvent eventToFire, List<UpdateEventArgs> listOfArgs)
        {
            try
            {
                var parametersFromCallerThread = Log4NetRuntimeContextScope.CurrentParameters;
                // The arg is added to listOfArgs even when no handler is attached. Callers that
                // only want the event pass null.
                listOfArgs?.Add(updateArgs);
                if (eventToFire != null)
                {

                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback callback = delegate
                                                          {
                                                              using (
                                                                  new Log4NetRuntimeContextScope(
                                                                      parametersFromCallerThread))
                                                              {
                                                                  eventToFire(this, updateArgs);
                                                              }
                                                          };
                        _session?.SendCallback(callback); // Start callback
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
        ///  Sends swap updates to any listener.
        /// </summary>
        /// <param name="args"> Update swap parameters. </param>
        /// <param name="eventToFire"> Subscribed update swap event to fire. </param>
        internal void FireSubscribedSwapUpdate(SwapUpdateArgs args, SubscribedSwapUpdateEvent eventToFire)
        {
            try
            {
                var parametersFromCallerThread = Log4NetRuntimeContextScope.CurrentParameters;
                if (eventToFire != null)
                {

                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback callback = delegate
                                                          {
                                                              using (
                                                                  new Log4NetRuntimeContextScope(
                                                                      parametersFromCallerThread))
                                                              {
                                                                  eventToFire(this, args);
                                                              }
                                                          };
                        _session?.SendCallback(callback); // Start callback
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
        ///  Sends out TransactionComplete updates for any arguments
        /// </summary>
        /// <param name="bLocal"> Wether is local. </param>
        /// <param name="args"> Arguments to send out. </param>
        internal void FireTransactionCommit(bool bLocal, List<UpdateEventArgs> args)
        {
            try
            {
                var parametersFromCallerThread = Log4NetRuntimeContextScope.CurrentParameters;
                // Exactly one of the local or remote completion events is raised, chosen by
                // bLocal, and the same args list is handed to the handler.
                if (bLocal)
                {
                    if (TransactionCompletedLocal != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback callback = delegate
                                                              {
                                                                  using (
                                                                      new Log4NetRuntimeContextScope(
                                                                          parametersFromCallerThread))
                                                                  {
                                                                      TransactionCompletedLocal(this, args);
                                                                  }
                                                              };
                            _session?.SendCallback(callback); // Start callback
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
                            SendOrPostCallback callback = delegate
                                                              {
                                                                  using (
                                                                      new Log4NetRuntimeContextScope(
                                                                          parametersFromCallerThread))
                                                                  {
                                                                      TransactionCompletedRemote(this, args);
                                                                  }
                                                              };
                            _session?.SendCallback(callback); // Start callback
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
                Logger.DoLog("TransactionCompleted callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }
        
        /// <summary>
        ///  Send out Transaction starting update.
        /// </summary>
        /// <param name="bLocal"> Is this being sent out locally. </param>
        internal void FireTransactionStart(bool bLocal)
        {
            try
            {
                var parametersFromCallerThread = Log4NetRuntimeContextScope.CurrentParameters;
                // Exactly one of the local or remote start events is raised; no arguments besides
                // the sender are passed.
                if (bLocal)
                {
                    if (TransactionStartedLocal != null)
                    {
                        if (_session != null && _session.NeedSendOrPostCallback)
                        {
                            SendOrPostCallback callback = delegate
                                                              {
                                                                  using (
                                                                      new Log4NetRuntimeContextScope(
                                                                          parametersFromCallerThread))
                                                                  {
                                                                      TransactionStartedLocal(this);
                                                                  }
                                                              };
                            _session?.SendCallback(callback); // Start callback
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
                            SendOrPostCallback callback = delegate
                                                              {
                                                                  using (
                                                                      new Log4NetRuntimeContextScope(
                                                                          parametersFromCallerThread))
                                                                  {
                                                                      TransactionStartedRemote(this);
                                                                  }
                                                              };
                            _session?.SendCallback(callback); // Start callback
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
        ///  Sends out updates with sub object create subscriptions
        /// </summary>
        /// <param name="notificationCreate"> Notification Create send out. </param>
        /// <param name="bLocal"> Is it local updates that are being sent out. </param>
        /// <param name="listOfArgs"> List of parameters to send out for create subscriptions. </param>
        /// <param name="transactionNumber"> Transaction number for sending out. </param>
        internal void ProcessCreateSubObjectSubscriptions(
            NotificationCreateSubObject notificationCreate,
            bool bLocal, List<UpdateEventArgs> listOfArgs, int transactionNumber)
        {
            // Association args are built and fired before object args, so within one notification
            // listeners see the association event first, and listOfArgs holds them in that order.
            var resultAssociationUpdateArgs = GetAssociationUpdateArgsIfSubscribed(
                                                            notificationCreate.AID_Int,
                                                            notificationCreate.RemodeledNotificationCreateSubObjects,
            notificationCreate.ServerId_Long, notificationCreate.OID_Long, notificationCreate.ObjectType_Int, bLocal, transactionNumber);

            foreach (var updateEventArgse in resultAssociationUpdateArgs)
            {
                Logger.DoLog("ProcessCreateSubObjectSubscriptions() firing AssociationUpdate events for {0}",
                             updateEventArgse);
                listOfArgs.Add(updateEventArgse);
                // Association update for the peoperty's objects AID
                FireSubscribedAssociationUpdate(updateEventArgse, SubscribedAssociationUpdate, null);
                FireSubscribedAssociationUpdate(updateEventArgse
                    , bLocal ? SubscribedAssociationUpdateLocal : SubscribedAssociationUpdateRemote, null);
            }

            // The int is cast to the enum without range checking, so an unknown value passes
            // through as an unnamed ObjectType.
            ObjectType originalObjectType = (ObjectType) notificationCreate.ObjectType_Int;
            var resultObjectUpdateArgs = GetObjectUpdateArgsIfSubscribed(originalObjectType, notificationCreate.RemodeledNotificationCreateSubObjects,
                                                        notificationCreate.ServerId_Long, bLocal, transactionNumber);
            foreach (var updateEventArg in resultObjectUpdateArgs)
            {
                listOfArgs.Add(updateEventArg);

                Logger.DoLog("ProcessCreateSubObjectSubscriptions() firing ObjectUpdate events for {0}",
                             updateEventArg);
                // Object update for the property's object type
                FireSubscribedObjectUpdate(updateEventArg, SubscribedObjectUpdate);
                FireSubscribedObjectUpdate(updateEventArg, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
            }
        }

        /// <summary>
        ///  Processes any Delete subscriptions and sends updates for all subscribers.
        /// </summary>
        /// <param name="nServerObjId"> Parent Server object ID. </param>
        /// <param name="nSubObjectId"> Sub objct ID send out. </param>
        /// <param name="aid"> Parent Association Id </param>
        /// <param name="objectType"> Parent object type. </param>
        /// <param name="bLocal"> Is updates being sent out locally. </param>
        /// <param name="listOfArgs"> List of arguments being sent out. </param>
        /// <param name="remodeledExtensions"> List of remodeled extensions to build arg lists. </param>
        /// <param name="transactionNumber"> Transaction number used with updates. </param>
        /// <param name="deletedObject"> The object that has been deleted. </param>
        internal void ProcessDeleteSubscriptions(long nServerObjId, long nSubObjectId, AssociationId aid, 
            ObjectType objectType, bool bLocal, List<UpdateEventArgs> listOfArgs, 
            List<RemodeledNotificationDeleteSubObject> remodeledExtensions
            , int transactionNumber, IObject deletedObject
            )
        {
            // The delete args are fired before the object update args of the same notification.
            var resultAssociationDeleteArgs = GetAssociationDeleteArgsArgsIfSubscribed(aid,
                                                        remodeledExtensions, nServerObjId, nSubObjectId,
                                                        objectType, bLocal, transactionNumber, deletedObject);
            foreach (var associationDeleteArg in resultAssociationDeleteArgs)
            {
                listOfArgs.Add(associationDeleteArg);
                Logger.DoLog("ProcessDeleteSubscriptions() firing AssociationDelete events for {0}",
                             associationDeleteArg);

                // Association delete for the property's objects AID
                FireSubscribedAssociationDelete(associationDeleteArg, SubscribedAssociationDelete, null);
                FireSubscribedAssociationDelete(associationDeleteArg, bLocal ? SubscribedAssociationDeleteLocal : SubscribedAssociationDeleteRemote, null);
            }

            var resultObjectUpdateArgs = GetObjectUpdateArgsIfSubscribed(objectType, remodeledExtensions, nServerObjId
                , bLocal, transactionNumber);
            foreach (var objectUpdateArgs in resultObjectUpdateArgs)
            {
                listOfArgs.Add(objectUpdateArgs);

                Logger.DoLog("ProcessDeleteSubscriptions() firing ObjectUpdate events for {0}",
                             objectUpdateArgs);
                // Object update for the property's object type
                FireSubscribedObjectUpdate(objectUpdateArgs, SubscribedObjectUpdate);
                FireSubscribedObjectUpdate(objectUpdateArgs, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
            }
        }

        /// <summary>
        ///  Process move updates and update any listeners.
        /// </summary>
        /// <param name="move"> Move object to process. </param>
        /// <param name="nAid"> Parent AID. </param>
        /// <param name="objectType"> Parent object type. </param>
        /// <param name="bLocal"> Is updates being sent out locally. </param>
        /// <param name="listOfArgs"> List of arguments being sent out. </param>
        /// <param name="remodeledNotificationMoveSubObjects"> List of remodeled extensions to build arg lists. </param>
        /// <param name="transactionNumber"> Transaction number used with updates. </param>
        internal void ProcessMoveSubscriptions(NotificationMoveSubObject move, AssociationId nAid,
            ObjectType objectType, bool bLocal, List<UpdateEventArgs> listOfArgs,
            List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects
            , int transactionNumber)
        {
            // When the server object has no identity, the method does nothing: no move or object
            // args are produced, and listOfArgs is left untouched.
            var identity = _session.GetIdentityNoRetry(move.ServerId_Long, true);
            if (identity != null)
            {
                var resultMoveUpdateArgs = GetMoveUpdateArgsIfSubscribed(nAid,
                                                        remodeledNotificationMoveSubObjects,
                                                        move.ServerId_Long, move.OID_Long, objectType, bLocal, move.KeyTo
                                                        , transactionNumber);
                foreach (var moveUpdateArg in resultMoveUpdateArgs)
                {
                    Logger.DoLog("ProcessMoveSubscriptions() firing MoveUpdate events for {0}", moveUpdateArg);
                    listOfArgs.Add(moveUpdateArg);

                    // Move update for the property's objects AID
                    FireSubscribedMoveUpdate(moveUpdateArg, SubscribedMoveUpdate);
                    // The local or remote event is fired after the general one for the same arg.
                    FireSubscribedMoveUpdate(moveUpdateArg, bLocal ? SubscribedMoveUpdateLocal : SubscribedMoveUpdateRemote);
                }

                // Object update args are built from the same remodeled move entries, using the
                // parent object type as the original type.
                var resultObjectUpdateArgs = GetObjectUpdateArgsIfSubscribed(objectType,
                    remodeledNotificationMoveSubObjects, move.ServerId_Long, bLocal, transactionNumber);
                foreach (var objectUpdateArgs in resultObjectUpdateArgs)
                {
                    listOfArgs.Add(objectUpdateArgs);

                    Logger.DoLog("ProcessMoveSubscriptions() firing ObjectUpdate events for {0}", objectUpdateArgs);
                    // Object update for the property's object type
                    FireSubscribedObjectUpdate(objectUpdateArgs, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(objectUpdateArgs, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        ///  Process swap updates and update any listeners.
        /// </summary>
        /// <param name="swap"> Swap object to process. </param>
        /// <param name="nAid"> Parent AID. </param>
        /// <param name="objectType"> Parent object type. </param>
        /// <param name="bLocal"> Is updates being sent out locally. </param>
        /// <param name="listOfArgs"> List of arguments being sent out. </param>
        /// <param name="remodeledExtensions"> List of remodeled extensions to build arg lists. </param>
        /// <param name="transactionNumber"> Transaction number used with updates. </param>
        internal void ProcessSwapSubscriptions(NotificationSwapSubObject swap, AssociationId nAid, ObjectType objectType
            , bool bLocal, List<UpdateEventArgs> listOfArgs, List<RemodeledNotificationSwapSubObject> remodeledExtensions
            , int transactionNumber)
        {
            // As with moves, an unknown server identity skips both the swap args and the object
            // args.
            var identity = _session.GetIdentityNoRetry(swap.ServerId_Long, true);
            if (identity != null)
            {
                var resultSwapUpdateArgs = GetSwapUpdateArgsIfSubscribed(nAid, remodeledExtensions,
                    swap.ServerId_Long, swap.OID_Long, objectType, bLocal, swap.OID2_Long, transactionNumber);
                foreach (var swapUpdateArg in resultSwapUpdateArgs)
                {
                    listOfArgs.Add(swapUpdateArg);

                    Logger.DoLog("ProcessSwapSubscriptions() firing SwapUpdate events for {0}", swapUpdateArg);
                    // Swap update for the property's objects AID
                    FireSubscribedSwapUpdate(swapUpdateArg, SubscribedSwapUpdate);
                    FireSubscribedSwapUpdate(swapUpdateArg, bLocal ? SubscribedSwapUpdateLocal : SubscribedSwapUpdateRemote);
                }

                // The object type is passed through unchanged here, whereas the create path has to
                // cast it from an int.
                ObjectType originalObjectType = objectType;
                var resultObjectUpdateArgs = GetObjectUpdateArgsIfSubscribed(originalObjectType, remodeledExtensions,
                                                            swap.ServerId_Long, bLocal, transactionNumber);
                foreach (var objectUpdateArg in resultObjectUpdateArgs)
                {
                    listOfArgs.Add(objectUpdateArg);

                    Logger.DoLog("ProcessSwapSubscriptions() firing ObjectUpdate events for {0}",
                                 objectUpdateArg);
                    // Object update for the property's object type
                    FireSubscribedObjectUpdate(objectUpdateArg, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(objectUpdateArg, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        ///  Process update subscription and update any listeners.
        /// </summary>
        /// <param name="notificationUpdate"> Update to process. </param>
        /// <param name="bLocal"> Is updates being sent out locally. </param>
        /// <param name="listOfArgs"> List of arguments being sent out. </param>
        /// <param name="transactionNumber"> Transaction number used with updates. </param>
        internal void ProcessUpdateSubscriptions(NotificationUpdate notificationUpdate, bool bLocal,
                                                 List<UpdateEventArgs> listOfArgs
                                                 ,int transactionNumber
                                                )
        {
            // Local cache to reduce drastically number of calls to FindSubObject
            Dictionary<long, ObjectBase> dictObjectCache = new Dictionary<long, ObjectBase>();

            // The server object is cached under its own server id, so a packet whose OID equals
            // that id is resolved without calling InternalFindSubObject.
            long serverId = notificationUpdate.ServerId_Long;

            NamedObjectBase serverObjectUpdated
                = _session.ObjectCache.GetServerObject(serverId);

            // When the server object is not cached, the dictionary stays empty and the packet step
            // skips version updates, because it requires a non-null server object.
            if (serverObjectUpdated != null)
            {
                dictObjectCache.Add(serverId, serverObjectUpdated);
            }

            // Version numbers are processed here because this entry point passes true. Callers
            // that use ProcessUpdateSubscriptionsPackets directly get the default false.
            ProcessUpdateSubscriptionsPackets(
            notificationUpdate, bLocal, listOfArgs, transactionNumber
            , true, dictObjectCache, serverObjectUpdated);

        }
        
        /// <summary>
        ///  Process update subscription packets and update any listeners.
        /// </summary>
        /// <param name="notificationUpdate"> Update to process. </param>
        /// <param name="bLocal"> Is updates being sent out locally. </param>
        /// <param name="listOfArgs"> List of arguments being sent out. </param>
        /// <param name="transactionNumber"> Transaction number used with updates. </param>
        /// <param name="bProcessVersionNumbers"> Also to process version numbers updates. </param>
        /// <param name="dictObjectCache"> Dictionnary cache to reduce drastically number of calls to FindSubObject. </param>
        /// <param name="namedObjectBase"> Named object base for the server object updated. </param>
        internal void ProcessUpdateSubscriptionsPackets(NotificationUpdate notificationUpdate, bool bLocal,
                                                 List<UpdateEventArgs> listOfArgs
                                                 , int transactionNumber
                                                 , bool bProcessVersionNumbers = false
                                                 , Dictionary<long, ObjectBase> dictObjectCache = null
                                                 , NamedObjectBase namedObjectBase = null)
        {
            // process each packet
            foreach (var notificationUpdatePacket in notificationUpdate.Packets)
            {
                // Version updates for a packet are applied before its events are fired, so
                // handlers see the new version on the object.
                if (bProcessVersionNumbers && namedObjectBase != null)
                {
                    ProcessVersionNumberUpdates(dictObjectCache, namedObjectBase, notificationUpdatePacket);
                }

                // Both casts are unchecked enum conversions from the wire ints.
                PropertyId propertyId = (PropertyId)notificationUpdatePacket.PropertyId_Int;
                var ot = (ObjectType)notificationUpdate.ObjectType_Int;

                // Property args for a packet are fired before the object args of the same packet.
                // The packets themselves are handled strictly in order.
                var resultPropertyUpdateArgs = GetPropertyUpdateArgsIfSubscribed(propertyId,
                    notificationUpdatePacket.NewValue, notificationUpdatePacket.RemodeledNotificationUpdatePackets,
                    notificationUpdate.ServerId_Long,
                    notificationUpdate.OID_Long, ot, bLocal, transactionNumber);
                foreach (var propertyUpdateArg in resultPropertyUpdateArgs)
                {
                    listOfArgs.Add(propertyUpdateArg);

                    Logger.DoLog("ProcessUpdateSubscriptions() firing events for {0}", propertyUpdateArg);
                    // Property update for the property's property id
                    FireSubscribedPropertyUpdate(propertyUpdateArg, SubscribedPropertyUpdate, null);
                    // The general event is fired first, then either the local or the remote event.
                    FireSubscribedPropertyUpdate(propertyUpdateArg,
                                                 bLocal ? SubscribedPropertyUpdateLocal : SubscribedPropertyUpdateRemote, null);
                }
                // Object args here carry the property ids of the packet's remodeled entries, not
                // AIDs.
                var resultObjectUpdateArgs = GetObjectUpdateArgsIfSubscribed(ot, notificationUpdatePacket.RemodeledNotificationUpdatePackets,
                                                            notificationUpdate.ServerId_Long, bLocal, transactionNumber);
                foreach (var objectUpdateArgs in resultObjectUpdateArgs)
                {
                    listOfArgs.Add(objectUpdateArgs);

                    Logger.DoLog("ProcessUpdateSubscriptions() firing ObjectUpdate events for {0}",
                                 objectUpdateArgs);
                    // Object update for the property's object type
                    FireSubscribedObjectUpdate(objectUpdateArgs, SubscribedObjectUpdate);
                    FireSubscribedObjectUpdate(objectUpdateArgs, bLocal ? SubscribedObjectUpdateLocal : SubscribedObjectUpdateRemote);
                }
            }
        }

        /// <summary>
        ///  Process version number updates if subscribed.
        /// </summary>
        /// <param name="notificationUpdate"> Notification update structure. </param>
        /// <param name="bLocal"> Is these local updates. </param>
        /// <param name="listOfArgs"> List of parameters for updates. </param>
        internal void ProcessVersionNumberUpdates(NotificationUpdate notificationUpdate, bool bLocal
                                                 , List<UpdateEventArgs> listOfArgs)
        {
            // This overload applies versions only and fires no events; listOfArgs and bLocal are
            // not read.
            Dictionary<long, ObjectBase> dictObjectCache = new Dictionary<long, ObjectBase>();

            long serverId = notificationUpdate.ServerId_Long;

            NamedObjectBase serverObjectUpdated
                = _session.ObjectCache.GetServerObject(serverId);

            // Nothing happens at all when the server object is not in the object cache.
            if (serverObjectUpdated != null)
            {
                dictObjectCache.Add(serverId, serverObjectUpdated);
                // process each packet
                foreach (var notificationUpdatePacket in notificationUpdate.Packets)
                {
                    ProcessVersionNumberUpdates(dictObjectCache, 
                        serverObjectUpdated, notificationUpdatePacket);
                }
            }

        }
        
        /// <summary>
        ///  Process version number updates if subscribed.
        /// </summary>
        /// <param name="dictObjectCache"> Dictionnary cache of all types of objects. </param>
        /// <param name="serverObjectUpdated"> Parent server object updated. </param>
        /// <param name="packet"> Packet of notifications update parameters. </param>
        internal void ProcessVersionNumberUpdates(Dictionary<long, ObjectBase> dictObjectCache
                                                  , NamedObjectBase serverObjectUpdated
                                                  , NotificationUpdatePacket packet)
        {
            // Lookups go through the dictionary first, so repeated OIDs within one notification
            // need only one InternalFindSubObject call.
            long oid = packet.OID_Long;
            ObjectBase objectBase = null;

            if (dictObjectCache.ContainsKey(oid))
            {
                objectBase = dictObjectCache[oid];
            }
            else
            {
                IObject iobject = serverObjectUpdated.InternalFindSubObject(oid);
                if (iobject != null)
                {
                    // A found object that is not an ObjectBase is not cached and gets no version
                    // update. A later packet with the same OID searches again.
                    objectBase = iobject as ObjectBase;

                    if (objectBase != null)
                    {
                        dictObjectCache.Add(oid,
                                            objectBase);
                    }
                }
            }

            // A packet whose OID cannot be resolved is skipped silently.
            objectBase?.UpdateVersion((PropertyId)packet.PropertyId_Int, 
                packet.Version);
        }

        #endregion

        #region PRIVATE FUNCTIONS

        /// <summary>
        ///  Sends delete updates to any registered client that might be listening to the event.
        /// </summary>
        /// <param name="deleteArgs"> Delete arguments to be sent out. </param>
        /// <param name="eventToFire"> Event that is fired and is to be handled. </param>
        /// <param name="listOfArgs"> Other update listeners. </param>
        private void FireSubscribedAssociationDelete(AssociationDeleteArgs deleteArgs
            , SubscribedAssociationDeleteEvent eventToFire, List<UpdateEventArgs> listOfArgs)
        {
            try
            {
                // The context is read before the branch so that the value comes from the caller's
                // thread even when the handler later runs elsewhere.
                var parametersFromCallerThread = Log4NetRuntimeContextScope.CurrentParameters;
                listOfArgs?.Add(deleteArgs);
                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        // The argument is copied into a local before the delegate is built, and
                        // the delegate captures that local.
                        AssociationDeleteArgs deleteArgs1 = deleteArgs;
                        SendOrPostCallback callback = delegate
                                                          {
                                                              using (
                                                                  new Log4NetRuntimeContextScope(
                                                                      parametersFromCallerThread))
                                                              {
                                                                  eventToFire(this, deleteArgs1);
                                                              }
                                                          };
                        _session?.SendCallback(callback); // Start callback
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
        ///  Sends association update events to any subscribers.
        /// </summary>
        /// <param name="updateArgs"> Update arguments to be sent out. </param>
        /// <param name="eventToFire"> Event that is fired and is to be handled. </param>
        /// <param name="listOfArgs"> Other update listeners. </param>
        private void FireSubscribedAssociationUpdate(AssociationUpdateArgs updateArgs
            , SubscribedAssociationUpdateEvent eventToFire, List<UpdateEventArgs> listOfArgs)
        {
            try
            {
                var parametersFromCallerThread = Log4NetRuntimeContextScope.CurrentParameters;
                // The arg is added whether or not a handler is attached.
                listOfArgs?.Add(updateArgs);

                if (eventToFire != null)
                {
                    if (_session != null && _session.NeedSendOrPostCallback)
                    {
                        SendOrPostCallback callback = delegate
                                                          {
                                                              using (
                                                                  new Log4NetRuntimeContextScope(
                                                                      parametersFromCallerThread))
                                                              {
                                                                  eventToFire(this, updateArgs);
                                                              }
                                                          };
                        _session?.SendCallback(callback); // Start callback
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
        ///  Gets the association delete arguments and subscribes to them with this function.
        /// </summary>
        /// <param name="aid"> Association Id from update. </param>
        /// <param name="remodeledNotificationCreateSubObjects"> List of remodeled created sub ojects. </param>
        /// <param name="serverId"> Server Id. </param>
        /// <param name="oid"> Object Id. </param>
        /// <param name="ot"> Type of object the object is. </param>
        /// <param name="bLocal"> Is these updates being sent out on the local system. </param>
        /// <param name="transactionNumber"> Transaction number associated with updates. </param>
        /// <param name="deletedObject"> The object that has been deleted. </param>
        /// <returns> Delete Update parameters that have been subscribed to. </returns>
        private List<AssociationDeleteArgs> GetAssociationDeleteArgsArgsIfSubscribed(AssociationId aid,
                                                        List<RemodeledNotificationDeleteSubObject> remodeledNotificationCreateSubObjects, long serverId
                                                        , long oid, ObjectType ot, bool bLocal, int transactionNumber
                                                        , IObject deletedObject)
        {
            // Worked example: the remodeled entries carry AIDs [A1, A2] and the current AID is X.
            // The arg for X gets [A1, A2]. X is then appended, giving [A1, A2, X]. If A1 is
            // subscribed, its arg gets [A2, X], because List.Remove drops only the first A1.
            List<AssociationDeleteArgs> result = new List<AssociationDeleteArgs>();

            // build list of full ancestors (to the parent) taking current AID as first element
            List<AssociationId> originalAids = new List<AssociationId>();

            foreach (var notificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                originalAids.Add((AssociationId)notificationCreateSubObject.AID_Int);
            }
            // Check new AID
            if ((_associationDeleteSubscriptions.Contains(aid) ||
                _associationUpdateSubscriptions.Contains(aid)))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    // Add Delete Update for current AID
                    result.Add(new AssociationDeleteArgs(aid, oid, ot, _session,
                        originalAids, bLocal, identity, transactionNumber
                        , deletedObject));
                }
            }

            // X is appended only after the current arg was built, so the arg for X never lists
            // itself, while every ancestor arg lists X.
            originalAids.Add(aid);

            // Create AssociationDeleteArgs for all ancestors
            // if original AID is listened or child AID listened
            foreach (var notificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                if (_associationDeleteSubscriptions.Contains((AssociationId)notificationCreateSubObject.AID_Int) ||
                    _associationUpdateSubscriptions.Contains((AssociationId)notificationCreateSubObject.AID_Int))
                {
                    // Each ancestor gets its own copy, so removing its own AID does not change the
                    // shared list used by later iterations.
                    var aidList = new List<AssociationId>(originalAids);

                    // original AID is handled before
                    aidList.Remove((AssociationId)notificationCreateSubObject.AID_Int);

                    // The identity is looked up again for every matching entry. A null result
                    // silently drops that arg and never raises an error.
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        result.Add(new AssociationDeleteArgs((AssociationId)notificationCreateSubObject.AID_Int,
                                                         notificationCreateSubObject.OID_Long,
                                                         (ObjectType)notificationCreateSubObject.ObjectType_Int,
                                                         _session, aidList, bLocal, identity, transactionNumber
                                                         , deletedObject
                                                        ));
                    }
                }
            }
            return result;
        }

        /// <summary>
        ///  Gets the association update arguments and subscribes to them with this function.
        /// </summary>
        /// <param name="originalAid"> Original Association Id from update. </param>
        /// <param name="remodeledNotificationCreateSubObjects"> List of remodeled created sub ojects. </param>
        /// <param name="serverId"> Server Id. </param>
        /// <param name="oid"> Object Id. </param>
        /// <param name="ot"> Type of object the object is. </param>
        /// <param name="bLocal"> Is these updates being sent out on the local system. </param>
        /// <param name="transactionNumber"> Transaction number associated with updates. </param>
        /// <returns> Association Update parameters that have been subscribed to. </returns>
        private List<AssociationUpdateArgs> GetAssociationUpdateArgsIfSubscribed(int originalAid,
                                                        List<RemodeledNotificationCreateSubObject> remodeledNotificationCreateSubObjects, 
                                                        long serverId, long oid, int ot, bool bLocal
                                                        , int transactionNumber)
        {
            // Same ancestor scheme as the delete case. Here, however, X is appended only if it is
            // not already among the remodeled AIDs, and an entry equal to the original in AID, OID
            // and object type is skipped so the original is not reported twice.
            List<AssociationUpdateArgs> result = new List<AssociationUpdateArgs>();

            // build list of full ancestors (to the parent) taking current AID as first element
            AssociationId originalAssociationId = (AssociationId) originalAid;
            List<AssociationId> orginalAssociationIds = new List<AssociationId>();

            foreach (RemodeledNotificationCreateSubObject notificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                orginalAssociationIds.Add((AssociationId)notificationCreateSubObject.AID_Int);
            }

            // Check new AID
            if (_associationUpdateSubscriptions.Contains(originalAssociationId))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    // Add Update for current AID
                    result.Add(new AssociationUpdateArgs(originalAssociationId, oid, (ObjectType)ot, _session,
                                                         orginalAssociationIds, 
                                                         bLocal, identity, transactionNumber));
                }
            }

            // add original full aids at the end
            if (!orginalAssociationIds.Contains(originalAssociationId))
            {
                orginalAssociationIds.Add(originalAssociationId);
            }

            // Create AssociationUpdateArgs for all ancestors
            foreach (RemodeledNotificationCreateSubObject notificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                // if original AID is listened or child AID listened
                if (_associationUpdateSubscriptions.Contains((AssociationId)notificationCreateSubObject.AID_Int))
                {
                    // An ancestor with the same AID but a different OID or object type is still
                    // reported. Only a full match on all three values is treated as the original.
                    if (originalAid != notificationCreateSubObject.AID_Int ||
                        oid != notificationCreateSubObject.OID_Long ||
                        ot != notificationCreateSubObject.ObjectType_Int)
                    {
                        var aidList = new List<AssociationId>(orginalAssociationIds);
                        // original AID is handled before
                        aidList.Remove((AssociationId)notificationCreateSubObject.AID_Int);

                        var identity = _session.GetIdentityNoRetry(serverId, true);
                        if (identity != null)
                        {
                            AssociationUpdateArgs updateArg = new AssociationUpdateArgs((AssociationId)notificationCreateSubObject.AID_Int,
                                                         notificationCreateSubObject.OID_Long,
                                                         (ObjectType)notificationCreateSubObject.ObjectType_Int,
                                                         _session, aidList,
                                                         bLocal, identity, transactionNumber);
                            // Contains relies on the equality of AssociationUpdateArgs to keep two
                            // remodeled entries with the same content from yielding duplicate
                            // args.
                            if (!result.Contains(updateArg))
                            {
                                result.Add(updateArg);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///  Gets the move update arguments and subscribes to them with this function.
        /// </summary>
        /// <param name="aid"> Move Id from update. </param>
        /// <param name="remodeledNotificationMoveSubObjects"> List of remodeled move sub ojects. </param>
        /// <param name="serverId"> Server Id. </param>
        /// <param name="oid"> Object Id. </param>
        /// <param name="ot"> Type of object the object is. </param>
        /// <param name="bLocal"> Is these updates being sent out on the local system. </param>
        /// <param name="nKeyTo"> New Key To move object to. </param>
        /// <param name="transactionNumber"> Transaction number associated with updates. </param>
        /// <returns> Move Update parameters that have been subscribed to. </returns>
        private List<MoveUpdateArgs> GetMoveUpdateArgsIfSubscribed(AssociationId aid
                                                        , List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects
                                                        , long serverId, long oid, ObjectType ot, bool bLocal
                                                        , int nKeyTo, int transactionNumber)
        {
            // Move args are produced when any move subscription for All is active, or when the AID
            // is among the association update subscriptions. There are no per-type move
            // subscriptions.
            List<MoveUpdateArgs> result = new List<MoveUpdateArgs>();

            // build list of full ancestors (to the parent) taking current AID as first element
            List<AssociationId> originalAids = new List<AssociationId>();

            foreach (var notificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                originalAids.Add((AssociationId)notificationMoveSubObject.AID_Int);
            }

            // Check new AID
            if (_bSubscribeToMoveUpdateAll ||
                (_associationUpdateSubscriptions.Contains(aid)))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    // Add Move Update for current AID
                    result.Add(new MoveUpdateArgs(aid, oid, nKeyTo, ot, _session, originalAids, bLocal
                        , identity, transactionNumber));
                }
            }

            // add original full aids at the end
            originalAids.Add(aid);

            // Create AssociationUpdateArgs for all ancestors
            foreach (var notificationMoveSubObject in remodeledNotificationMoveSubObjects)
            {
                // if original AID is listened or child AID listened
                if (_bSubscribeToMoveUpdateAll ||
                    (_associationUpdateSubscriptions.Contains((AssociationId)notificationMoveSubObject.AID_Int)))
                {
                    // Same ancestor construction as the delete case. For remodeled [A1, A2] and
                    // current X, A2's arg gets [A1, X].
                    var ancestorAids = new List<AssociationId>(originalAids);
                    // original AID is handled before
                    ancestorAids.Remove((AssociationId)notificationMoveSubObject.AID_Int);

                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        // add all ancestors of current AID as Move Update
                        result.Add(new MoveUpdateArgs((AssociationId)notificationMoveSubObject.AID_Int,
                                                notificationMoveSubObject.OID_Long,
                                                notificationMoveSubObject.KeyTo,
                                                (ObjectType)notificationMoveSubObject.ObjectType_Int,
                                                _session, ancestorAids, bLocal, identity, transactionNumber));
                    }
                }
            }
            return result;
        }
       
        /// <summary>
        ///  Gets the object update arguments and subscribes to them with this function.
        /// </summary>
        /// <param name="originalOt"> Object type of the object updated. </param>
        /// <param name="remodeledNotificationCreateSubObjects"> List of remodeled create sub ojects. </param>
        /// <param name="serverId"> Server Id. </param>
        /// <param name="bLocal"> Is these updates being sent out on the local system. </param>
        /// <param name="transactionNumber"> Transaction number associated with updates. </param>
        /// <returns> Object update parameters that have been subscribed to. </returns>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt
                                                        , List<RemodeledNotificationCreateSubObject> remodeledNotificationCreateSubObjects
                                                        , long serverId, bool bLocal, int transactionNumber)
        {
            // One aid list instance is shared by every ObjectUpdateArgs returned here. A change
            // made to it through one arg is seen through all the others.
            List<ObjectUpdateArgs> result = new List<ObjectUpdateArgs>();

            // use the same list for each argument :-)
            List<AssociationId> aidList = new List<AssociationId>();

            foreach (RemodeledNotificationCreateSubObject notificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                aidList.Add((AssociationId)notificationCreateSubObject.AID_Int);
            }

            // Check for Object Update for original Object Type

            // add one Object Update
            if (_bSubscribeToObjectUpdateAll ||
                _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    result.Add(new ObjectUpdateArgs(originalOt, _session, aidList
                        , bLocal, identity, transactionNumber));
                }
            }

            // Create Object Update for all ancestors
            // if original Object Type children listened
            foreach (RemodeledNotificationCreateSubObject notificationCreateSubObject in remodeledNotificationCreateSubObjects)
            {
                // With the All flag set, every remodeled entry yields an arg whether or not its
                // type was subscribed individually.
                if (_bSubscribeToObjectUpdateAll ||
                    _objectUpdateSubscriptions.Contains((ObjectType)notificationCreateSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        result.Add(new ObjectUpdateArgs((ObjectType)notificationCreateSubObject.ObjectType_Int
                           , _session, aidList, bLocal, identity, transactionNumber));
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///  Gets the object update arguments and subscribes to them with this function.
        /// </summary>
        /// <param name="originalOt"> Object type of the object updated. </param>
        /// <param name="remodeledNotificationDeleteSubObjects"> List of remodeled delete sub ojects. </param>
        /// <param name="serverId"> Server Id. </param>
        /// <param name="bLocal"> Is these updates being sent out on the local system. </param>
        /// <param name="transactionNumber"> Transaction number associated with updates. </param>
        /// <returns> Object update parameters that have been subscribed to. </returns>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt
                                                        , List<RemodeledNotificationDeleteSubObject> remodeledNotificationDeleteSubObjects
                                                        , long serverId, bool bLocal, int transactionNumber)
        {
            // Same rules as the create overload: one shared aid list, one arg for the original
            // type, and one arg per matching remodeled entry.
            List<ObjectUpdateArgs> result = new List<ObjectUpdateArgs>();

            // use the same list for each argument :-)
            List<AssociationId> aidList = new List<AssociationId>();

            foreach (RemodeledNotificationDeleteSubObject notificationDeleteSubObject in remodeledNotificationDeleteSubObjects)
            {
                aidList.Add((AssociationId)notificationDeleteSubObject.AID_Int);
            }

            // Check for Object Update for original Object Type

            // add one Object Update
            if (_bSubscribeToObjectUpdateAll ||
                _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    result.Add(new ObjectUpdateArgs(originalOt, _session, aidList, bLocal, identity, transactionNumber));
                }
            }

            // Create Object Update for all ancestors
            // if original Object Type children listened
            foreach (RemodeledNotificationDeleteSubObject notificationDeleteSubObject in remodeledNotificationDeleteSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll ||
                    _objectUpdateSubscriptions.Contains((ObjectType)notificationDeleteSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        result.Add(new ObjectUpdateArgs((ObjectType)notificationDeleteSubObject.ObjectType_Int
                           , _session, aidList, bLocal, identity, transactionNumber));
                    }
                }
            }
            return result;
        }

        /// <summary>
        ///  Gets the object update arguments and subscribes to them with this function.
        /// </summary>
        /// <param name="originalOt"> Object type of the object updated. </param>
        /// <param name="remodeledNotificationMoveSubObjects"> List of remodeled move sub ojects. </param>
        /// <param name="serverId"> Server Id. </param>
        /// <param name="bLocal"> Is these updates being sent out on the local system. </param>
        /// <param name="transactionNumber"> Transaction number associated with updates. </param>
        /// <returns> Object update parameters that have been subscribed to. </returns>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt
                                                        , List<RemodeledNotificationMoveSubObject> remodeledNotificationMoveSubObjects
                                                        , long serverId, bool bLocal, int transactionNumber)
        {
            // Same rules as the create overload, applied to move entries.
            List<ObjectUpdateArgs> result = new List<ObjectUpdateArgs>();

            // use the same list for each argument :-)
            List<AssociationId> aidList = new List<AssociationId>();

            foreach (RemodeledNotificationMoveSubObject moveSubObject in remodeledNotificationMoveSubObjects)
            {
                aidList.Add((AssociationId)moveSubObject.AID_Int);
            }

            // Check for Object Update for original Object Type

            // add one Object Update
            if (_bSubscribeToObjectUpdateAll ||
                _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    result.Add(new ObjectUpdateArgs(originalOt, _session, aidList, bLocal, identity, transactionNumber));
                }
            }

            // Create Object Update for all ancestors
            // if original Object Type children listened
            foreach (RemodeledNotificationMoveSubObject moveSubObject in remodeledNotificationMoveSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll ||
                    _objectUpdateSubscriptions.Contains((ObjectType)moveSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        result.Add(new ObjectUpdateArgs((ObjectType)moveSubObject.ObjectType_Int
                           , _session, aidList, bLocal, identity, transactionNumber));
                    }
                }
            }
            return result;
        }

        /// <summary>
        ///  Gets the object update arguments and subscribes to them with this function.
        /// </summary>
        /// <param name="originalOt"> Object type of the object updated. </param>
        /// <param name="remodeledNotificationSwapSubObjects"> List of remodeled swap sub ojects. </param>
        /// <param name="serverId"> Server Id. </param>
        /// <param name="bLocal"> Is these updates being sent out on the local system. </param>
        /// <param name="transactionNumber"> Transaction number associated with updates. </param>
        /// <returns> Object update parameters that have been subscribed to. </returns>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt
                                                        , List<RemodeledNotificationSwapSubObject> remodeledNotificationSwapSubObjects
                                                        , long serverId, bool bLocal, int transactionNumber)
        {
            // Same rules as the create overload, applied to swap entries.
            List<ObjectUpdateArgs> result = new List<ObjectUpdateArgs>();

            // use the same list for each argument :-)
            List<AssociationId> aidList = new List<AssociationId>();

            foreach (RemodeledNotificationSwapSubObject swapSubObject in remodeledNotificationSwapSubObjects)
            {
                aidList.Add((AssociationId)swapSubObject.AID_Int);
            }

            // Check for Object Update for original Object Type

            // add one Object Update
            if (_bSubscribeToObjectUpdateAll ||
                _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    result.Add(new ObjectUpdateArgs(originalOt, _session, aidList, bLocal, identity, transactionNumber));
                }
            }

            // Create Object Update for all ancestors
            // if original Object Type children listened
            foreach (RemodeledNotificationSwapSubObject swapSubObject in remodeledNotificationSwapSubObjects)
            {
                if (_bSubscribeToObjectUpdateAll ||
                    _objectUpdateSubscriptions.Contains((ObjectType)swapSubObject.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        result.Add(new ObjectUpdateArgs((ObjectType)swapSubObject.ObjectType_Int
                           , _session, aidList, bLocal, identity, transactionNumber));
                    }
                }
            }
            return result;
        }

        /// <summary>
        ///  Gets the object update arguments and subscribes to them with this function.
        /// </summary>
        /// <param name="originalOt"> Object type of the object updated. </param>
        /// <param name="remodeledNotificationUpdatePackets"> List of remodeled update sub ojects. </param>
        /// <param name="serverId"> Server Id. </param>
        /// <param name="bLocal"> Is these updates being sent out on the local system. </param>
        /// <param name="transactionNumber"> Transaction number associated with updates. </param>
        /// <returns> Object update parameters that have been subscribed to. </returns>
        private List<ObjectUpdateArgs> GetObjectUpdateArgsIfSubscribed(ObjectType originalOt
                                                        , List<RemodeledNotificationUpdatePacket> remodeledNotificationUpdatePackets
                                                        , long serverId, bool bLocal, int transactionNumber)
        {
            // This overload passes property ids instead of AIDs. The shared list therefore holds
            // the PropertyId of each remodeled packet, in packet order.
            List<ObjectUpdateArgs> result = new List<ObjectUpdateArgs>();

            // use the same list for each argument :-)
            List<PropertyId> propertyIdList = new List<PropertyId>();

            foreach (RemodeledNotificationUpdatePacket notificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                propertyIdList.Add((PropertyId)notificationUpdatePacket.PropertyId_Int);
            }

            // Check for Object Update for original Object Type

            // add one Object Update
            if (_bSubscribeToObjectUpdateAll ||
                _objectUpdateSubscriptions.Contains(originalOt))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    result.Add(new ObjectUpdateArgs(originalOt, _session, propertyIdList, bLocal, identity, transactionNumber));
                }
            }

            // Create Object Update for all children
            // if original Object Type children listened
            foreach (RemodeledNotificationUpdatePacket notificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                if (_bSubscribeToObjectUpdateAll ||
                    _objectUpdateSubscriptions.Contains((ObjectType)notificationUpdatePacket.ObjectType_Int))
                {
                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        result.Add(new ObjectUpdateArgs((ObjectType)notificationUpdatePacket.ObjectType_Int
                           , _session, propertyIdList, bLocal, identity, transactionNumber));
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///  Gets the property update arguments and subscribes to them with this function.
        /// </summary>
        /// <param name="propertyId"> Property ID of the property updated. </param>
        /// <param name="objValue"> The object updated value. </param>
        /// <param name="remodeledNotificationUpdatePackets"> List of remodeled update sub ojects. </param>
        /// <param name="serverId"> Server Id. </param>
        /// <param name="oid"> The Object Id. </param>
        /// <param name="ot"> Type of object the object is. </param>
        /// <param name="bLocal"> Is these updates being sent out on the local system. </param>
        /// <param name="transactionNumber"> Transaction number associated with updates. </param>
        /// <returns> Property update parameters that have been subscribed to. </returns>
        private List<PropertyUpdateArgs> GetPropertyUpdateArgsIfSubscribed(PropertyId propertyId, object objValue, List<RemodeledNotificationUpdatePacket> 
            remodeledNotificationUpdatePackets, long serverId, long oid, ObjectType ot, bool bLocal, int transactionNumber)
        {
            // Worked example: the remodeled packets carry properties [P1, P2] and the updated
            // property is Q. The arg for Q gets [P1, P2]. Q is then appended, and a subscribed P1
            // gets [P2, Q].
            List<PropertyUpdateArgs> result = new List<PropertyUpdateArgs>();

            // use the same list for each argument :-)
            List<PropertyId> propertyIdList = new List<PropertyId>();

            foreach (RemodeledNotificationUpdatePacket notificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                propertyIdList.Add((PropertyId)notificationUpdatePacket.PropertyId_Int);
            }

            // Check for Property Update for original Property Id

            // add one Property Update
            if (_setPropertyUpdateSubscriptions.Contains(propertyId))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    result.Add(new PropertyUpdateArgs(ot, propertyId, objValue, oid, _session, propertyIdList, 
                        bLocal, identity, transactionNumber));
                }
            }

            // add original list at the end
            propertyIdList.Add(propertyId);

            // Create Property Update for all children
            // if original Property Id children listened
            foreach (RemodeledNotificationUpdatePacket notificationUpdatePacket in remodeledNotificationUpdatePackets)
            {
                if (_setPropertyUpdateSubscriptions.Contains((PropertyId)notificationUpdatePacket.PropertyId_Int))
                {
                    // The copy keeps the removal of this packet's own id from affecting the ids
                    // seen by later packets.
                    var aidList = new List<PropertyId>(propertyIdList);
                    // orginal AID must be handled
                    aidList.Remove((PropertyId)notificationUpdatePacket.PropertyId_Int);

                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        // Each child arg takes its object type, OID and new value from the
                        // remodeled packet rather than from the original update.
                        result.Add(new PropertyUpdateArgs((ObjectType)notificationUpdatePacket.ObjectType_Int
                           , (PropertyId)notificationUpdatePacket.PropertyId_Int
                           , notificationUpdatePacket.NewValue
                           , notificationUpdatePacket.OID_Long
                           , _session, aidList, bLocal, identity, transactionNumber));
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///  Unused with this implementation.
        /// </summary>
        /// <returns> A no delegation. </returns>
        object IProxy.GetProxy()
        {
            //no delegation
            return null;
        }

        /// <summary>
        ///  Gets the swap update arguments and subscribes to them with this function.
        /// </summary>
        /// <param name="aid"> Swap Id from update. </param>
        /// <param name="remodeledNotificationSwapSubObjects"> List of remodeled swap sub ojects. </param>
        /// <param name="serverId"> Server Id. </param>
        /// <param name="oid"> Object Id. </param>
        /// <param name="ot"> Type of object the object is. </param>
        /// <param name="bLocal"> Is these updates being sent out on the local system. </param>
        /// <param name="nKeyTo"> Key2 that the swap was sent to. </param>
        /// <param name="transactionNumber"> Transaction number associated with updates. </param>
        /// <returns> Swap update parameters that have been subscribed to. </returns>
        private List<SwapUpdateArgs> GetSwapUpdateArgsIfSubscribed(AssociationId aid
                                                    , List<RemodeledNotificationSwapSubObject> remodeledNotificationSwapSubObjects
                                                    , long serverId, long oid, ObjectType ot, bool bLocal, long nKeyTo, int transactionNumber)
        {
            // Same scheme as the move case. The All flag or an association update subscription on
            // the AID triggers the arg, and nKeyTo carries the second OID of the swap.
            List<SwapUpdateArgs> result = new List<SwapUpdateArgs>();

            // build list of full ancestors (to the parent) taking current AID as first element
            List<AssociationId> originalAids = new List<AssociationId>();

            foreach (var notificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                originalAids.Add((AssociationId)notificationSwapSubObject.AID_Int);
            }

            // Check new AID
            if (_bSubscribeToSwapUpdateAll ||
                (_associationUpdateSubscriptions.Contains(aid)))
            {
                var identity = _session.GetIdentityNoRetry(serverId, true);
                if (identity != null)
                {
                    // Add Swap Update for current AID
                    result.Add(new SwapUpdateArgs(aid, oid, nKeyTo, ot, _session,
                                                  originalAids, bLocal, identity, transactionNumber));
                }
            }

            // add original full aids at the end
            originalAids.Add(aid);

            // Create AssociationUpdateArgs for all ancestors
            foreach (RemodeledNotificationSwapSubObject notificationSwapSubObject in remodeledNotificationSwapSubObjects)
            {
                // if original AID is listened or child AID listened
                if (_bSubscribeToSwapUpdateAll ||
                        (_associationUpdateSubscriptions.Contains((AssociationId)notificationSwapSubObject.AID_Int)))
                {
                    // For remodeled [A1, A2] and current X, a subscribed A1 gets [A2, X].
                    var ancestorAids = new List<AssociationId>(originalAids);
                    // orginal AID must be handled
                    ancestorAids.Remove((AssociationId)notificationSwapSubObject.AID_Int);

                    var identity = _session.GetIdentityNoRetry(serverId, true);
                    if (identity != null)
                    {
                        // The ancestor arg takes OID2 from the remodeled entry, so each level
                        // reports its own swap partner.
                        result.Add(new SwapUpdateArgs((AssociationId)notificationSwapSubObject.AID_Int,
                                                    notificationSwapSubObject.OID_Long,
                                                    notificationSwapSubObject.OID2_Long,
                                                    (ObjectType)notificationSwapSubObject.ObjectType_Int,
                                                    _session, ancestorAids, bLocal, identity, transactionNumber));
                    }
                }
            }

            return result;
        }

        #endregion
        
        #region SUBSCRIPTION EVENTS

        /// <summary>
        /// The general events fire for every notification. The Local and Remote variants below fire
        /// only for notifications whose bLocal flag matches.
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
        ///  Event Transaction being completed remotely.
        /// </summary>
        public event TransactionCompleteEvent TransactionCompletedRemote;

        /// <summary>
        ///  Event to start a transaction remotely.
        /// </summary>
        public event TransactionStartedEvent TransactionStartedRemote;

        public event SubscribedAssociationDeleteEvent SubscribedAssociationDeleteLocal;
        public event SubscribedAssociationUpdateEvent SubscribedAssociationUpdateLocal;
        public event SubscribedPropertyUpdateEvent SubscribedPropertyUpdateLocal;
        public event SubscribedSwapUpdateEvent SubscribedSwapUpdateLocal;
        public event SubscribedMoveUpdateEvent SubscribedMoveUpdateLocal;
        public event SubscribedObjectUpdateEvent SubscribedObjectUpdateLocal;

        /// <summary>
        ///  Event that notifies any listeners when a transaction has been completed.
        /// </summary>
        public event TransactionCompleteEvent TransactionCompletedLocal;
        /// <summary>
        ///  Event that notifies any listeners when a transaction has been started locally.
        /// </summary>
        public event TransactionStartedEvent TransactionStartedLocal;

        #endregion

    }
}
