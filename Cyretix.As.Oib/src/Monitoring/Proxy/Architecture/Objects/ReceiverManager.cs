/*
 * Keeps a process-wide registry that pairs each callback receiver with the subscriber that
 * subscribed it, keyed by the receiver's callback endpoint string in lowercase.
 * InternalCreateReceiverAndSubscription builds the receiver for the requested delivery mode and
 * builds a subscriber. It then starts the callback, registers the pair and subscribes, and undoes
 * the receiver and subscriber if subscribing throws. Incoming calls find their receiver through
 * GetReceiverInstanceForCurrentCall, which matches the WCF channel's local address or the
 * message's To header against the same keys. Every access to the dictionary goes through
 * LockObject, and callers pass endpoints that must equal the registered callback endpoint ignoring
 * case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;

    public static class ReceiverManager
    {
        /// <summary>
        /// The key is the lowercased callback endpoint string; the pair holds the receiver in Key
        /// and its subscriber in Value, which is null when AddReceiverInstance is called without a
        /// subscriber.
        /// </summary>
        private static readonly Dictionary<string, KeyValuePair<ReceiverBase, Subscriber>> DictionaryInstances = new Dictionary<string, KeyValuePair<ReceiverBase, Subscriber>>();
        /// <summary>
        /// Guards every read and write of DictionaryInstances; C# lock is re-entrant, so
        /// RemoveAllReceiversAndSubscription can call RemoveReceiverAndSubscription while already
        /// holding it.
        /// </summary>
        private static readonly object LockObject = new object();

        public static ReceiverBase CreateReceiverAndSubscription(ReceiverManagerArgs args)
        {
            return InternalCreateReceiverAndSubscription(args);
        }

        /// <summary>
        /// Disposes the subscriber first and the receiver second; the receiver is disposed in
        /// finally, so it is released even when the subscriber's Dispose throws, and that exception
        /// is logged and rethrown. Null or empty input returns at once.
        /// </summary>
        public static void RemoveReceiverAndSubscription(string strReceiverEp)
        {
            if (String.IsNullOrEmpty(strReceiverEp)) return;
            var strLookup = strReceiverEp.ToLowerInvariant();            
            // The result is ignored, so this call only validates and logs: for an unknown endpoint
            // it writes a warning, and the dictionary indexer below then throws
            // KeyNotFoundException.
            AssertOrFailArgument(strLookup);

            try
            {
                lock (LockObject)
                {
                    // The null-conditional skips entries that were registered without a
                    // subscriber.
                    DictionaryInstances[strLookup].Value?.Dispose();
                }
            }
            catch (Exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "RemoveReceiverAndSubscription could not unsubscribe current subscription.");
                throw;
            }
            finally
            {
                lock (LockObject)
                {
                    DictionaryInstances[strLookup].Key.Dispose();
                }
            }

            

        }

        /// <summary>
        /// Iterates over a snapshot of the keys, so the loop is unaffected if the dictionary
        /// changes while entries are removed.
        /// </summary>
        public static void RemoveAllReceiversAndSubscription()
        {
            lock (LockObject)
            {
                foreach (var strEpa in DictionaryInstances.Keys.ToArray())
                {
                    // An exception from one entry is logged, and the remaining entries are still
                    // removed.
                    try
                    {
                        RemoveReceiverAndSubscription(strEpa);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "RemoveAllReceiversAndSubscription could not remove {0}: {1}", strEpa, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the receiver registered for the endpoint, matched ignoring case, or null when
        /// none is registered; an empty string makes AssertOrFailArgument throw ArgumentException.
        /// </summary>
        public static ReceiverBase GetReceiver(string strReceiverEp)
        {
            var strLookup = strReceiverEp.ToLowerInvariant();
            lock (LockObject)
            {
                if (AssertOrFailArgument(strLookup))
                {
                    return null;
                }

                KeyValuePair<ReceiverBase, Subscriber> pair = DictionaryInstances[strLookup];
                return pair.Key;
            }
        }

        /// <summary>
        /// Performs the same lookup as GetReceiver but returns the subscriber half of the pair,
        /// which can itself be null.
        /// </summary>
        public static Subscriber GetSubscriber(string strReceiverEp)
        {
            var strLookup = strReceiverEp.ToLowerInvariant();
            lock (LockObject)
            {
                if (AssertOrFailArgument(strLookup))
                {
                    return null;
                }

                KeyValuePair<ReceiverBase, Subscriber> pair = DictionaryInstances[strLookup];
                return pair.Value;
            }
        }

        #region Internals

        /// <summary>
        /// The delivery mode picks both the receiver class and the reliableMessaging flag passed to
        /// StartCallback. Push gives a plain Receiver without reliable messaging, and PushReliable
        /// gives a Receiver with a reliable callback and reliable messaging. PushWithAck gives a
        /// ReliableReceiver with reliable messaging, and PushWithAckUnreliable gives a
        /// ReliableReceiver with neither. Any other mode throws ArgumentException before anything
        /// is created.
        /// </summary>
        internal static ReceiverBase InternalCreateReceiverAndSubscription(ReceiverManagerArgs args)
        {
            // Check if receiver really should do reliable messaging

            ReceiverBase receiver;
            bool reliableMessaging;

            switch (args.DeliveryMode)
            {
                case DeliveryModeType.Push:
                    receiver = new Receiver();
                    reliableMessaging = false;
                    break;

                case DeliveryModeType.PushReliable:
                    receiver = new Receiver(reliableCallback: true);
                    reliableMessaging = true;
                    break;

                case DeliveryModeType.PushWithAck:
                    receiver = new ReliableReceiver();
                    reliableMessaging = true;
                    break;

                case DeliveryModeType.PushWithAckUnreliable:
                    receiver = new ReliableReceiver(reliableCallback: false);
                    reliableMessaging = false;
                    break;

                default:
                    throw new ArgumentException("This delivery mode is not supported", "DeliveryMode");
            }

            // create subscriber

            Subscriber subscriber;
            // With no subscription manager endpoint a default Subscriber is used; with an endpoint
            // but no binding, the binding is built from the endpoint string; otherwise the
            // caller's binding is used with a plain EndpointAddress.
            if (string.IsNullOrEmpty(args.SubscriptionManagerEndpoint))
            {
                subscriber = new Subscriber();
            }
            else if (args.SubscriptionManagerBinding == null)
            {
                bool useSecureBinding = args.SubscriptionManagerEndpoint.ToLowerInvariant().EndsWith("secure");
                // The timeouts and flags passed here are fixed values and are not taken from args.
                Binding binding = EndpointHelper.CreateBindingFromEndpointString(args.SubscriptionManagerEndpoint, null,
                    TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(30),
                    TimeSpan.FromHours(2), TimeSpan.FromMinutes(5),
                    false, false, false, EndpointHelper.TcpListenBackLogSize, useSecureBinding, true);

                subscriber = new Subscriber(
                    EndpointHelper.CreateEndpointAddress(args.SubscriptionManagerEndpoint, useSecureBinding),
                    binding,
                    args.UnsubscribeOnDispose);
            }
            else
            {
                subscriber = new Subscriber(
                    new EndpointAddress(args.SubscriptionManagerEndpoint),
                    args.SubscriptionManagerBinding, 
                    args.UnsubscribeOnDispose);
            }

            // create and start local callback-endpoint
            receiver.StartCallback(args, reliableMessaging);

            // Add instance to dictionary
            string strLookup;
            lock (LockObject)
            {
                // The key is read from the receiver after StartCallback has run, not from
                // args.ReceiverEndpoint.
                strLookup = receiver.CallbackEndpointString.ToLowerInvariant();
                // The indexer overwrites any existing entry for the same endpoint, whereas
                // AddReceiverInstance keeps the first one; the entry is stored before subscribing,
                // so it is present while the subscribe call runs.
                DictionaryInstances[strLookup] = new KeyValuePair<ReceiverBase, Subscriber>(receiver, subscriber);
            }

            // set subscription timeout 
            if (args.SubscriptionTimeout != default(TimeSpan))
                subscriber.SubscriptionTimeout = args.SubscriptionTimeout;

            // subscribe to remote endpoint
            try
            {
                // The expiry is local time now plus the requested timeout, or plus
                // ProxyEndpointHelper.SubscriptionTimeout when args leaves the timeout at zero; a
                // 5 minute timeout requested at 10:00 gives 10:05. A null XPathFilterAdapter
                // passes a null filter.
                subscriber.SubscribeInternal(subscriber.DefaultTopic,
                                            new EndpointAddress(receiver.CallbackEndpointString),
                                            args.CallbackSecurityEnabled,
                                            DateTime.Now.Add(args.SubscriptionTimeout != default(TimeSpan)
                                                                 ? args.SubscriptionTimeout
                                                                 : ProxyEndpointHelper.SubscriptionTimeout),
                                            args.DeliveryMode,
                                            args.SubscriptionIdentifier,
                                            args.XPathFilterAdapter?.CreateXPathMessageFilter(),
                                            true);
            }
            catch
            {
                // Disposing the receiver stops its callback host and removes its entry.
                try
                {
                    // A failure here is only logged, so the receiver is still disposed and the
                    // subscribe exception is the one rethrown.
                    subscriber.Dispose();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "InternalCreateReceiverAndSubscription could not dispose subscriber: " + ex);
                }
                receiver.Dispose();
                throw;
            }

            return receiver;
        }

        #region Managing Dictionary-Instances

        /// <summary>
        /// Registers a pair under the lowercased endpoint; if the endpoint is already present, the
        /// existing pair is kept and a warning is logged.
        /// </summary>
        internal static void AddReceiverInstance(string strEpa, ReceiverBase receiver, Subscriber subscriber = null)
        {

            var strLookup = strEpa.ToLowerInvariant();
            lock (LockObject)
            {
                if (!DictionaryInstances.ContainsKey(strLookup))
                {
                    DictionaryInstances.Add(strLookup, new KeyValuePair<ReceiverBase, Subscriber>(receiver, subscriber));
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "AddReceiverInstance({0}, {1}) already contains Endpoint!", strEpa, receiver);
                }
            }
        }

        /// <summary>
        /// Removes the entry for the endpoint, ignoring case; a missing entry only logs a warning
        /// with the current dictionary contents.
        /// </summary>
        internal static void RemoveReceiverInstance(string strEpa)
        {
            var strLookup = strEpa.ToLowerInvariant();
            lock (LockObject)
            {
                if (DictionaryInstances.ContainsKey(strLookup))
                {
                    DictionaryInstances.Remove(strLookup);
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "RemoveReceiverInstance({0}) did not find Endpoint in DictionaryInstances:{1}!", strEpa, DictionaryInstances.Log());
                }
            }
        }

        #endregion

        /// <summary>
        /// Finds the registered receiver for the running WCF operation and returns null instead of
        /// throwing in three cases: when there is no operation context, when nothing matches, or
        /// when any exception occurs.
        /// </summary>
        internal static ReceiverBase GetReceiverInstanceForCurrentCall()
        {
            OperationContext currentOperationContext = OperationContext.Current;
            try
            {
                if (currentOperationContext != null)
                {
                    // The primary key is the channel's local address, lowercased and passed
                    // through EndpointHelper.ReplaceLocalhost before matching.
                    var strLookup = EndpointHelper.ReplaceLocalhost(OperationContext.Current.Channel.LocalAddress.ToString().ToLowerInvariant());
                    lock (LockObject)
                    {
                        // Return the ReceviderInstaince if found 
                        if (DictionaryInstances.ContainsKey(strLookup))
                        {
                            return DictionaryInstances[strLookup].Key;
                        }
                        // As a fallback, the message's WS-Addressing To header is normalized the
                        // same way; a match on it is logged as a warning.
                        var strLockupTo = EndpointHelper.ReplaceLocalhost(OperationContext.Current.IncomingMessageHeaders.To.ToString().ToLowerInvariant());
                        // fall back solution 
                       if (!DictionaryInstances.ContainsKey(strLockupTo))
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "GetReceiverInstanceForCurrentCall() called, found neither {0} nor {1} in DictionaryInstances: {2}!",
                                                                strLookup, strLockupTo, DictionaryInstances.Log());
                            return null;
                        }
                        Logger.DoLog(
                            Logger.LogLevel.Warn,
                            "GetReceiverInstanceForCurrentCall did not find OperationContext.Current.Channel.LocalAddress: {0} in DictionaryInstances:{1}, but found OperationContext.Current.IncomingMessageHeaders.To:{2}", 
                            strLookup,
                            DictionaryInstances.Log(), strLockupTo);
                        return DictionaryInstances[strLockupTo].Key;
                        
                    }
                    
                }
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetReceiverInstanceForCurrentCall() caught exception: " + e);
                return null;
            }

            Logger.DoLog(Logger.LogLevel.Error, "GetReceiverInstanceForCurrentCall() called, but no OperationContext available!");
            return null;
        }

        /// <summary>
        /// Returns true when the endpoint is missing and false when it is present, so callers treat
        /// true as not found. The string is looked up as given, so callers lowercase it first; null
        /// or empty throws ArgumentException.
        /// </summary>
        internal static bool AssertOrFailArgument(string strReceiverEp)
        {
            if (string.IsNullOrEmpty(strReceiverEp))
                throw new ArgumentException("Receiver Endpoint is null or empty.", "strReceiverEp");

            lock (LockObject)
            {
                if (!DictionaryInstances.ContainsKey(strReceiverEp))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Dictionary has no entry for Endpoint {0}.", strReceiverEp);
                    return true;
                }
            }
            return false;
        }

        #endregion
    }

 
}
