/*
 * Keeps a process-wide table that maps each receiver callback endpoint, lowercased, to the
 * receiver hosting it and the subscriber that registered it with a subscription manager, and
 * builds both for a requested delivery mode. Creation starts the receiver's callback, stores the
 * pair, then subscribes. Incoming callbacks find their receiver again through
 * GetReceiverInstanceForCurrentCall, which matches the channel's local address or the message's To
 * header against the same keys. Removal disposes the subscriber first and the receiver in a
 * finally block. Every read and write of the table takes LockObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
	/// <summary>
	/// Handles all logic to create and manage one-way and two-way eventing
	/// </summary>
	internal static class ReceiverManager
	{
		#region Constants and Fields

		/// <summary>
		/// Keys are lowercased endpoint strings, so endpoints that differ only by case share one
		/// entry; every method lowercases before reading or writing. The subscriber half can be
		/// null when an entry is added through AddReceiverInstance without one.
		/// </summary>
		private static readonly Dictionary<string, KeyValuePair<ReceiverBase, Subscriber>> DictionaryInstances =
				new Dictionary<string, KeyValuePair<ReceiverBase, Subscriber>>();

		/// <summary>
		/// Monitor locks are reentrant, so RemoveAllReceiverAndSubscription can hold this lock
		/// while RemoveReceiverAndSubscription and AssertOrFailArgument take it again on the same
		/// thread.
		/// </summary>
		private static readonly object LockObject = new object();

		#endregion

		#region Public Methods

		public static ReceiverBase CreateReceiverAndSubscription(ReceiverManagerArgs args)
		{
			return InternalCreateReceiverAndSubscription(args);
		}

		public static void RemoveReceiverAndSubscription(string strReceiverEp)
		{
			var strEpa = strReceiverEp.ToLowerInvariant();

			// AssertOrFailArgument throws ArgumentException for an empty key; its return value is
			// not used here.
			AssertOrFailArgument(strEpa);
			try
			{
				lock (LockObject)
				{
					// Value is null for entries added without a subscriber, hence the
					// null-conditional call. If disposing the subscriber throws, the error is
					// logged and rethrown, but the finally block still disposes the receiver.
					DictionaryInstances[strEpa].Value?.Dispose();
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
					DictionaryInstances[strEpa].Key.Dispose();
				}
			}
		}

		public static void RemoveAllReceiverAndSubscription()
		{
			lock (LockObject)
			{
				// A failure for one key is logged and the loop moves on, so one failing entry does
				// not stop the removal of the others.
				foreach (string key in DictionaryInstances.Keys.ToArray()) // .ToArray() to avoid "Collection was modified; enumeration operation may not execute"
				{
					try
					{
						RemoveReceiverAndSubscription(key);
					}
					catch (Exception ex)
					{
						Logger.DoLog(Logger.LogLevel.Error, "RemoveAllReceiverAndSubscription could not remove {0}: {1}", key, ex);
					}
				}
			}
		}

		public static ReceiverBase GetReceiver(string strReceiverEp)
		{
			var strEpa = strReceiverEp.ToLowerInvariant();
			lock (LockObject)
			{
				// AssertOrFailArgument returns true when the key is absent, so an unknown endpoint
				// yields null instead of an exception; an empty string still throws
				// ArgumentException.
				return AssertOrFailArgument(strEpa) ? null : DictionaryInstances[strEpa].Key;
			}
		}
		
		public static Subscriber GetSubscriber(string strReceiverEp)
		{
			var strEpa = strReceiverEp.ToLowerInvariant();
			lock (LockObject)
			{
				return AssertOrFailArgument(strEpa) ? null : DictionaryInstances[strEpa].Value;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The four supported modes run one shared sequence and differ only in receiver class and
		/// reliability flag: Push uses Receiver(false), PushReliable Receiver(true), PushWithAck
		/// ReliableReceiver(true) and PushWithAckUnreliable ReliableReceiver(false), with the same
		/// flag passed as the third StartCallback argument.
		/// </summary>
		internal static ReceiverBase InternalCreateReceiverAndSubscription(ReceiverManagerArgs args)
		{
			switch (args.DeliveryMode)
			{
				case DeliveryModeType.Push:
					var receiver = new Receiver(false);

					// With no subscription manager endpoint the parameterless Subscriber is used;
					// otherwise an explicit binding wins, and only when it is null is one derived
					// from the endpoint string. UnsubscribeOnDispose is passed only on this second
					// path.
					Subscriber subscriber = (String.IsNullOrEmpty(args.SubscriptionManagerEndpoint)) ? new Subscriber() :
							new Subscriber(new EndpointAddress(args.SubscriptionManagerEndpoint), args.SubscriptionManagerBinding ?? EndpointHelper.CreateBindingFromEndpointString(args.SubscriptionManagerEndpoint), args.UnsubscribeOnDispose);
					receiver.StartCallback(args.ReceiverEndpoint, args.ReceiverBinding, false, args.AllowDifferentPort);

					// The pair is stored before subscribing, so a message published to the
					// callback right after SubscribeInternal succeeds can already be resolved by
					// GetReceiverInstanceForCurrentCall. The key is the receiver's
					// CallbackEndpointString read after StartCallback, not args.ReceiverEndpoint,
					// and an existing entry with that key is overwritten.
					lock (LockObject)
					{
						var strEpa = receiver.CallbackEndpointString.ToLowerInvariant();
						DictionaryInstances[strEpa] = new KeyValuePair<ReceiverBase, Subscriber>(receiver, subscriber);
					}

					// A zero SubscriptionTimeout means not set: the subscriber keeps its own
					// timeout and the expiry falls back to
					// ProxyEndpointHelper.SubscriptionTimeout. For example, 00:10:00 sets the
					// property and requests expiry at DateTime.Now plus ten minutes.
					if (args.SubscriptionTimeout != default(TimeSpan))
					{
						subscriber.SubscriptionTimeout = args.SubscriptionTimeout;
					}

					try
					{
						// The subscribed address is the same callback string used as the table
						// key; a missing adapter, or one without values, gives a null filter.
						subscriber.SubscribeInternal(subscriber.DefaultTopic,
								new EndpointAddress(receiver.CallbackEndpointString),
								DateTime.Now.Add(args.SubscriptionTimeout != default(TimeSpan) ? args.SubscriptionTimeout : ProxyEndpointHelper.SubscriptionTimeout),
								args.DeliveryMode,
								args.SubscriptionIdentifier,
								args.XPathFilterAdapter?.CreateXPathMessageFilter(), true);
					}
					catch
					{
						// Cleanup runs before the original exception is rethrown; an error while
						// disposing the subscriber is logged inside DiscardReceiverAndSubscriber
						// and does not replace it.
						DiscardReceiverAndSubscriber(receiver, subscriber);
						throw;
					}
					return receiver;

				case DeliveryModeType.PushReliable:
					var receiver1 = new Receiver(true);

					Subscriber subscriber1 = (String.IsNullOrEmpty(args.SubscriptionManagerEndpoint)) ? new Subscriber() :
							new Subscriber(new EndpointAddress(args.SubscriptionManagerEndpoint), args.SubscriptionManagerBinding ?? EndpointHelper.CreateBindingFromEndpointString(args.SubscriptionManagerEndpoint), args.UnsubscribeOnDispose);
					receiver1.StartCallback(args.ReceiverEndpoint, args.ReceiverBinding, true, args.AllowDifferentPort);

					lock (LockObject)
					{
						var strEpa = receiver1.CallbackEndpointString.ToLowerInvariant();
						DictionaryInstances[strEpa] = new KeyValuePair<ReceiverBase, Subscriber>(receiver1, subscriber1);
					}

					if (args.SubscriptionTimeout != default(TimeSpan))
					{
						subscriber1.SubscriptionTimeout = args.SubscriptionTimeout;
					}

					try
					{
						subscriber1.SubscribeInternal(subscriber1.DefaultTopic,
								new EndpointAddress(receiver1.CallbackEndpointString),
								DateTime.Now.Add(args.SubscriptionTimeout != default(TimeSpan) ? args.SubscriptionTimeout : ProxyEndpointHelper.SubscriptionTimeout),
								args.DeliveryMode,
								args.SubscriptionIdentifier,
								args.XPathFilterAdapter?.CreateXPathMessageFilter(), true);
					}
					catch
					{
						DiscardReceiverAndSubscriber(receiver1, subscriber1);
						throw;
					}
					return receiver1;

				case DeliveryModeType.PushWithAck:
					var receiverRel = new ReliableReceiver(true);

					Subscriber subscriberRel = (String.IsNullOrEmpty(args.SubscriptionManagerEndpoint)) ? new Subscriber() :
							new Subscriber(new EndpointAddress(args.SubscriptionManagerEndpoint), args.SubscriptionManagerBinding ?? EndpointHelper.CreateBindingFromEndpointString(args.SubscriptionManagerEndpoint),
									args.UnsubscribeOnDispose);
					receiverRel.StartCallback(args.ReceiverEndpoint, args.ReceiverBinding, true, args.AllowDifferentPort);

					lock (LockObject)
					{
						var strEpa = receiverRel.CallbackEndpointString.ToLowerInvariant();
						DictionaryInstances[strEpa] = new KeyValuePair<ReceiverBase, Subscriber>(receiverRel, subscriberRel);
					}

					if (args.SubscriptionTimeout != default(TimeSpan))
					{
						subscriberRel.SubscriptionTimeout = args.SubscriptionTimeout;
					}

					try
					{
						subscriberRel.SubscribeInternal(subscriberRel.DefaultTopic,
								new EndpointAddress(receiverRel.CallbackEndpointString),
								DateTime.Now.Add(args.SubscriptionTimeout != default(TimeSpan) ? args.SubscriptionTimeout : ProxyEndpointHelper.SubscriptionTimeout),
								args.DeliveryMode,
								args.SubscriptionIdentifier,
								args.XPathFilterAdapter?.CreateXPathMessageFilter(), true);
					}
					catch
					{
						DiscardReceiverAndSubscriber(receiverRel, subscriberRel);
						throw;
					}
					return receiverRel;

				case DeliveryModeType.PushWithAckUnreliable:

					var receiverUnrel = new ReliableReceiver(false);
					Subscriber subscriberUreliable = (String.IsNullOrEmpty(args.SubscriptionManagerEndpoint)) ? new Subscriber() :
							new Subscriber(new EndpointAddress(args.SubscriptionManagerEndpoint), args.SubscriptionManagerBinding ?? EndpointHelper.CreateBindingFromEndpointString(args.SubscriptionManagerEndpoint),
									args.UnsubscribeOnDispose);

					receiverUnrel.StartCallback(args.ReceiverEndpoint, args.ReceiverBinding, false, args.AllowDifferentPort);

					lock (LockObject)
					{
						var strEpa = receiverUnrel.CallbackEndpointString.ToLowerInvariant();
						DictionaryInstances[strEpa] = new KeyValuePair<ReceiverBase, Subscriber>(receiverUnrel,
								subscriberUreliable);
					}

					if (args.SubscriptionTimeout != default(TimeSpan))
					{
						subscriberUreliable.SubscriptionTimeout = args.SubscriptionTimeout;
					}

					try
					{
						subscriberUreliable.SubscribeInternal(subscriberUreliable.DefaultTopic,
								new EndpointAddress(receiverUnrel.CallbackEndpointString),
								DateTime.Now.Add(args.SubscriptionTimeout != default(TimeSpan) ? args.SubscriptionTimeout : ProxyEndpointHelper.SubscriptionTimeout),
								args.DeliveryMode,
								args.SubscriptionIdentifier,
								args.XPathFilterAdapter?.CreateXPathMessageFilter(), true);
					}
					catch
					{
						DiscardReceiverAndSubscriber(receiverUnrel, subscriberUreliable);
						throw;
					}

					return receiverUnrel;

				default:
					// Reached for any DeliveryModeType member not handled above, before any
					// receiver or subscriber is created.
					throw new ArgumentException("This delivery mode is not supported", "DeliveryMode");
			}
		}

		///<summary>Registers a receiver (and optionally its subscriber) under the given endpoint</summary>
		internal static void AddReceiverInstance(string strEpa, ReceiverBase receiver, Subscriber subscriber = null)
		{
			// Unlike the creation path, which overwrites, a duplicate key here keeps the first
			// entry and only logs a warning.
			var strReceiverEp = strEpa.ToLowerInvariant();

			lock (LockObject)
			{
				if (!DictionaryInstances.ContainsKey(strReceiverEp))
				{
					DictionaryInstances.Add(strReceiverEp, new KeyValuePair<ReceiverBase, Subscriber>(receiver, subscriber));
				}
				else
				{
					Logger.DoLog(Logger.LogLevel.Warn, "AddReceiverInstance({0}, {1}) already contains Endpoint!", strEpa, receiver);
				}
			}
		}

		internal static void RemoveReceiverInstance(string strEpa)
		{
			var strReceiverEp = strEpa.ToLowerInvariant();

			lock (LockObject)
			{
				if (DictionaryInstances.ContainsKey(strReceiverEp))
				{
					DictionaryInstances.Remove(strReceiverEp);
				}
				else
				{
					// A missing key is logged together with a dump of the whole table and
					// otherwise ignored.
					Logger.DoLog(Logger.LogLevel.Warn, "RemoveReceiverInstance({0}) did not find Endpoint in DictionaryInstances:{1}!", strEpa, DictionaryInstances.Log());
				}
			}
		}

		/// <summary>
		/// Returns null in three cases, which the callback classes absorb with a null-conditional
		/// call: no OperationContext, neither address in the table, or an exception during lookup,
		/// which is logged instead of being thrown into the service call.
		/// </summary>
		internal static ReceiverBase GetReceiverInstanceForCurrentCall()
		{
		var operationContext = OperationContext.Current;

			try
			{
				if (operationContext != null)
				{
					var strEpa = EndpointHelper.ReplaceLocalhost(OperationContext.Current.Channel.LocalAddress.ToString().ToLowerInvariant());

					lock (LockObject)
					{
						if (!DictionaryInstances.ContainsKey(strEpa))
						{
							// The To header of the incoming message is only a fallback after the
							// channel's local address misses; a hit here is logged as a warning.
							var strLocalEpa = EndpointHelper.ReplaceLocalhost(OperationContext.Current.IncomingMessageHeaders.To.ToString().ToLowerInvariant());

							if (!DictionaryInstances.ContainsKey(strLocalEpa))
							{
								Logger.DoLog(Logger.LogLevel.Error, "GetReceiverInstanceForCurrentCall() called, found neither {0} nor {1} in DictionaryInstances: {2}!", strEpa, strLocalEpa, DictionaryInstances.Log());
								return null;
							}

							Logger.DoLog(Logger.LogLevel.Warn, "GetReceiverInstanceForCurrentCall did not find OperationContext.Current.Channel.LocalAddress: {0} in DictionaryInstances:{1}, but found OperationContext.Current.IncomingMessageHeaders.To:{2}", strEpa, DictionaryInstances.Log(), strLocalEpa);
							return DictionaryInstances[strLocalEpa].Key;
						}

						return DictionaryInstances[strEpa].Key;
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Error, "GetReceiverInstanceForCurrentCall() caught exception: " + ex);
				return null;
			}

			Logger.DoLog(Logger.LogLevel.Error, "GetReceiverInstanceForCurrentCall() called, but no OperationContext available!");
			return null;
		}

		/// <summary>
		/// Returns true when the lookup should fail, meaning the key is not in the table, and false
		/// when it is present; null or empty input throws ArgumentException. The key must already
		/// be lowercased, as every caller does.
		/// </summary>
		internal static bool AssertOrFailArgument(string strReceiverEp)
		{
			if (String.IsNullOrEmpty(strReceiverEp))
			{
				throw new ArgumentException("Receiver Endpoint is null or empty.", "strReceiverEp");
			}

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

		/// <summary>
		/// The subscriber goes first and any error from it is only logged, so the receiver is still
		/// disposed afterwards.
		/// </summary>
		private static void DiscardReceiverAndSubscriber(ReceiverBase receiver, Subscriber subscriber)
		{
			try
			{
				subscriber.Dispose();
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Error, "DiscardReceiverAndSubscriber could not dispose subscriber: " + ex);
			}
			// Disposing the receiver stops its callback host and removes its entry.
			receiver.Dispose();
		}
		#endregion
	}

	/// <summary>
	/// Input for InternalCreateReceiverAndSubscription; zero, null or empty values select the
	/// fallbacks noted on the properties.
	/// </summary>
	internal class ReceiverManagerArgs
	{
		/// <summary>
		/// Reaches the Subscriber only when SubscriptionManagerEndpoint is non-empty.
		/// </summary>
		public bool UnsubscribeOnDispose { get; set; }

		public DeliveryModeType DeliveryMode { get; set; }

		/// <summary>
		/// Zero, the default, keeps the subscriber's own timeout and uses
		/// ProxyEndpointHelper.SubscriptionTimeout for the expiry.
		/// </summary>
		public TimeSpan SubscriptionTimeout { get; set; }

		public Identifier SubscriptionIdentifier { get; set; }


		public string ReceiverEndpoint { get; set; }

		public Binding ReceiverBinding { get; set; }

		/// <summary>
		/// Forwarded unchanged to StartCallback, null included.
		/// </summary>
		public bool? AllowDifferentPort { get; set; }

		public string SubscriptionManagerEndpoint { get; set; }

		/// <summary>
		/// When null, a binding is built from SubscriptionManagerEndpoint with
		/// EndpointHelper.CreateBindingFromEndpointString.
		/// </summary>
		public Binding SubscriptionManagerBinding { get; set; }


		/// <summary>
		/// Null means the subscription is made without a message filter.
		/// </summary>
		public XPathFilterAdapter XPathFilterAdapter { get; set; }
	}
}
