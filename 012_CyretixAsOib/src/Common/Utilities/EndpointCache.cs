/*
 * Caches WCF channel factories and open client channels in a static map, keyed first by a client
 * identifier and then by endpoint address plus contract type. It also wraps service calls so that
 * a failed call runs once more on a fresh channel. Each DoReliableCall variant first invokes the
 * caller's delegate as given. On a SocketException or a non-fault CommunicationException it gets a
 * new channel through GetChannel or ForceCreateChannel and reinvokes the delegate's MethodInfo on
 * that channel by reflection. GetChannel builds or reuses a factory through GetFactory, then
 * reuses the cached channel unless it is faulted, closing, closed, older than a day, or a new one
 * is forced. All map changes happen under one static lock while channels are opened outside it,
 * and threads that reuse a cached channel wait on a ManualResetEvent that OpenChannel sets when
 * its attempt ends.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
	/// <summary>
	/// This class is responsible for managing channels communicating with WCF endpoints. It contains factory methods for
	///  creating and caching channels that communicate with other managed endpoints, it does this by calling internal methods
	///  in EndpointHelper. It also provides a number of methods for explicitly reliably (re)trying method/property invocations.
	/// </summary>
	public class EndpointCache : EndpointHelper
	{
		/// <summary>
		/// Holds information on channel identifier: host+port+interfaceType to a single endpoint 
		/// </summary>
		internal class EndpointIdentifier : IEquatable<EndpointIdentifier>
		{
			/// <summary>
			/// Address half of the cache key; Equals compares it by its lower-cased text, so letter
			/// case in the address does not matter there.
			/// </summary>
			internal readonly EndpointAddress EndpointAddress;
			/// <summary>
			/// Contract half of the key, so one address can hold separate cache entries for
			/// different service interfaces.
			/// </summary>
			internal readonly Type InterfaceType;

			/// <summary>
			/// Full key as built by GetChannel, GetFactory and ForceCreateChannel from an address
			/// and the generic contract type.
			/// </summary>
			internal EndpointIdentifier(EndpointAddress address, Type type)
			{
				EndpointAddress = address;
				InterfaceType = type;
			}

			/// <summary>
			/// Address-only key: typeof(bool) fills the interface slot, so such a key equals only
			/// keys stored with that same placeholder type.
			/// </summary>
			internal EndpointIdentifier(EndpointAddress address)
			{
				EndpointAddress = address;
				InterfaceType = typeof(bool);
			}

			/// <summary>
			/// Object equality requires the exact runtime type EndpointIdentifier; a subclass
			/// instance is rejected before the typed overload runs.
			/// </summary>
			public override bool Equals(object obj)
			{
				if (ReferenceEquals(null, obj)) return false;
				if (ReferenceEquals(this, obj)) return true;
				if (obj.GetType() != typeof(EndpointIdentifier)) return false;
				return Equals((EndpointIdentifier) obj);
			}

			/// <summary>
			/// True when both address texts match ignoring case and both interface types are equal;
			/// for example, two keys whose addresses differ only in capital letters and that share
			/// a contract compare equal here.
			/// </summary>
			public bool Equals(EndpointIdentifier other)
			{
				if (ReferenceEquals(null, other)) return false;
				if (ReferenceEquals(this, other)) return true;
				return string.Equals(other.EndpointAddress.ToString().ToLowerInvariant(),
					EndpointAddress.Uri.ToString().ToLowerInvariant()) && Equals(other.InterfaceType, InterfaceType);
			}

			/// <summary>
			/// Combines the two field hashes with the multiplier 397; unchecked lets the product
			/// wrap instead of throwing OverflowException, and a null field contributes 0.
			/// </summary>
			public override int GetHashCode()
			{
				unchecked
				{
					return ((EndpointAddress != null ? EndpointAddress.GetHashCode() : 0)*397) ^
					       (InterfaceType != null ? InterfaceType.GetHashCode() : 0);
				}
			}

			/// <summary>
			/// Routes through the static object.Equals, which handles a null on either side before
			/// calling the override, so comparing against null does not throw.
			/// </summary>
			public static bool operator ==(EndpointIdentifier left, EndpointIdentifier right)
			{
				return Equals(left, right);
			}

			public static bool operator !=(EndpointIdentifier left, EndpointIdentifier right)
			{
				return !Equals(left, right);
			}

			/// <summary>
			/// Text for log messages; the empty catch keeps a failure, such as reading Uri on a
			/// null address, from escaping a logging call.
			/// </summary>
			public override string ToString()
			{
				var sb = new StringBuilder();
				try
				{
					sb.AppendFormatSafe("EndpointAddress: '{0}', ", EndpointAddress.Uri);
					sb.AppendFormatSafe("InterfaceType: '{0}'", InterfaceType);
				}
				catch
				{
				}

				return sb.ToString();
			}

		}

		/// <summary>
		/// Holds the cached ChannelFactory/Channel objects
		/// </summary>
		internal class CachedObjects
		{
			/// <summary>
			/// Factory that produced the channel; AddChannelFactory swaps it in place when a
			/// different factory is registered under the same key.
			/// </summary>
			internal IChannelFactory ChannelFactory;
			/// <summary>
			/// Signalled by OpenChannel once the open attempt on the channel ends; threads that
			/// reuse the cached channel wait on it. CloseChannel closes and clears it.
			/// </summary>
			internal ManualResetEvent Event;
			/// <summary>
			/// Endpoint configuration name the factory was built from; the name-based GetFactory
			/// reuses a cached factory only when this matches the requested name.
			/// </summary>
			internal string Name;

			/// <summary>
			/// Set when a channel is stored; stays at DateTime.MinValue for factory-only entries
			/// and is reset to it by CloseChannel.
			/// </summary>
			private DateTime _channelCreatedAt;
			private IClientChannel _channel;

			/// <summary>
			/// Full entry built by CreateAndAddChannel right after a channel is created; the
			/// creation time is stamped here for the one-day age check.
			/// </summary>
			internal CachedObjects(IChannelFactory factory, IClientChannel channel, ManualResetEvent manualReset, string name)
			{
				ChannelFactory = factory;
				_channel = channel;
				Event = manualReset;
				Name = name;
				_channelCreatedAt = DateTime.Now;
			}

			/// <summary>
			/// Factory-only entry with no channel or event yet; GetChannel treats its null Channel
			/// as absent and creates a channel for it.
			/// </summary>
			internal CachedObjects(IChannelFactory factory, string name)
			{
				ChannelFactory = factory;
				Name = name;
			}

			internal IClientChannel Channel
			{
				get { return _channel; }
			}

			/// <summary>
			/// True once the stored channel is more than 24 hours old, which makes GetChannel
			/// replace it. Without a channel the timestamp is MinValue, so this reads true, but
			/// GetChannel checks it only when Channel is not null.
			/// </summary>
			internal bool ChannelOderThanOneDay
			{
				get { return (DateTime.Now - _channelCreatedAt) > TimeSpan.FromDays(1); }
			}

			/// <summary>
			/// Stores the channel and event only when both are non-null, resetting the age;
			/// otherwise the entry is left as it was.
			/// </summary>
			internal void AssignChannel(IClientChannel channel, ManualResetEvent manualReset)
			{
				if (channel != null && manualReset != null)
				{
					_channel = channel;
					_channelCreatedAt = DateTime.Now;
					Event = manualReset;
				}
			}

			/// <summary>
			/// Closes the channel through EndpointHelper.CloseCommunicationObject with the timeout
			/// when it is positive, and with TimeSpan.MinValue otherwise, so the common zero
			/// argument becomes MinValue. Afterwards the event is disposed and the channel and
			/// timestamp are cleared, while the factory stays on the entry.
			/// </summary>
			internal void CloseChannel(TimeSpan closeTimeout)
			{
				CloseCommunicationObject(_channel, (closeTimeout > TimeSpan.Zero) ? closeTimeout : TimeSpan.MinValue);
				
				if (Event != null)
				{
					// A thread that took this event from the cache earlier and waits on it
					// afterwards gets an ObjectDisposedException, which GetChannel catches and
					// logs.
					Event.Close();
					Event = null;
				}

				_channel = null;
				_channelCreatedAt = DateTime.MinValue;
			}

			/// <summary>
			/// Log text for the entry; the catch swallows failures such as a null ChannelFactory so
			/// that a log call cannot throw.
			/// </summary>
			public override string ToString()
			{
				var sb = new StringBuilder();
				try
				{
					sb.AppendFormatSafe("Name: '{0}', ", Name);
					sb.AppendFormatSafe("#Channel created at: '{0}', ", _channelCreatedAt);
					sb.AppendFormatSafe("#ChannelFactory state: '{0}', ", ChannelFactory.State);
					sb.AppendFormatSafe("#Channel state: '{0}'", Channel?.State);
				}
				catch
				{
				}

				return sb.ToString();
			}
		}

        /// <summary>
        /// Holds, per client identifier, the cached channels for each endpoint and interface type.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<EndpointIdentifier, CachedObjects>> DictChannels =
            new Dictionary<string, Dictionary<EndpointIdentifier, CachedObjects>>();

        /// <summary>
        /// Guards DictChannels and every CachedObjects inside it; opening channels and making the
        /// retried service calls happen outside this lock.
        /// </summary>
        private static readonly object LockObject = new object();

        /// <summary>
        /// Invokes the given method, retrying it once reliably. 
        /// A two attempt will be made to do the invocation if the first fails with a SocketException or CommunicationException
        ///  (excluding FaultExceptions).
        ///  NB : It will attempt to use the cached ChannelFactory and Channel after the first failure.
        /// </summary>
        /// 
        public static R DoReliableCall<R, T>(string endpoint, RMDel<R> method, TimeSpan? openTimeout = null,
													TimeSpan? sendTimeout = null)
		{
	        // An empty client identifier selects the shared default map in DictChannels, the same
	        // one used by the Obsolete GetChannel forms.
	        return DoReliableCall<R, T>("", endpoint, method, openTimeout, sendTimeout);
        }

	    /// <summary>
	    /// Shorthand with both timeouts null, so the retry uses the defaults of 10 seconds to open
	    /// and 1 minute to send.
	    /// </summary>
	    public static R DoReliableCall<R, T>(string endpoint, RMDel<R> method)
	    {
	        return DoReliableCall<R, T>("", endpoint, method, null, null);
	    }

        /// <summary>
        /// Runs method once as given. If that throws a SocketException, or a CommunicationException
        /// that is not a FaultException, it logs the failure and runs method.Method again by
        /// reflection on a channel from GetChannel with forceCreateNewChannel set. Any other
        /// exception, or a failure of the second run, is rethrown after unwrapping
        /// TargetInvocationException. method must be bound directly to a member of T, because its
        /// MethodInfo is invoked on the new proxy, and a lambda's compiled method is not a member
        /// of T.
        /// </summary>
        public static R DoReliableCall<R, T>(string clientIdentifier, string endpoint, RMDel<R> method, TimeSpan? openTimeout = null,
													TimeSpan? sendTimeout = null)
		{
			// One retry means at most two attempts: retry 0 runs the delegate and retry 1 runs the
			// reflective call on a new channel.
			const int MAX_RETRY = 1;
			// The loop has no exit condition of its own; every path returns, continues after a
			// retryable first failure, or throws.
			for (var retry = 0; true; retry++)
			{
				try
				{
					// The first attempt uses whatever proxy the delegate is already bound to and
					// does not touch the cache.
					if (retry == 0)
					{
						return method();
					}

					// The defaults matter only on the retry: 10 seconds to open and 1 minute to
					// send, with a 10-second close and unlimited receive passed below.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// recreate the channel, and then try the request again
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, 
						sendTimeout.Value, false, true);
					
                    // Reflection passes the new proxy as the target, so the call goes over the
                    // fresh channel and not the delegate's original target. If R does not match
                    // the method's return type, the cast throws InvalidCastException, which is not
                    // retried.
                    return (R)method.Method.Invoke(iface, null);
				}
				catch (Exception exc)
				{
					// Exceptions from the reflective call arrive wrapped in
					// TargetInvocationException; the inner exception is the service or transport
					// error that gets classified and rethrown.
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// FaultException derives from CommunicationException but carries an error
					// returned by the service, so it is excluded; repeating the call would only
					// repeat that reply. A TimeoutException is not a CommunicationException at
					// all, so it is rethrown on the first attempt.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						// The log gets the original, possibly wrapped exception and the attempt
						// number, which is 0 for the first failure.
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// Throwing the unwrapped exception means callers see the same exception types
					// from both attempts.
					throw innerException;
				}
			}
		}

        /// <summary>
        /// Invokes the given method with 1 parameter, retrying it once reliably. 
        /// A two attempt will be made to do the invocation if the first fails with a SocketException or CommunicationException
        ///  (excluding FaultExceptions).
        ///  NB : It will attempt to use the cached ChannelFactory and Channel after the first failure.
        /// </summary>
        /// 
        public static R DoReliableCall<R, T, P>(string endpoint, RMDel<R, P> method, P p1, TimeSpan? openTimeout = null
                                                    , TimeSpan? sendTimeout = null)
        {
            // Default client identifier; the optional timeouts are passed through to the full
            // one-argument version.
            return DoReliableCall<R, T, P>("", endpoint, method, p1, openTimeout, sendTimeout);
        }

	    /// <summary>
	    /// Both timeouts null, so the retry defaults of 10 seconds to open and 1 minute to send
	    /// apply.
	    /// </summary>
	    public static R DoReliableCall<R, T, P>(string endpoint, RMDel<R, P> method, P p1)
	    {
	        return DoReliableCall<R, T, P>("", endpoint, method, p1, null, null);
        }

        /// <summary>
        /// One-argument retry: p1 goes to the delegate on the first attempt, then in a one-element
        /// argument array to the reflective call on a forced new channel. Failures are classified
        /// as in the parameterless form.
        /// </summary>
        public static R DoReliableCall<R, T, P>(string clientIdentifier, string endpoint, RMDel<R, P> method, P p1, TimeSpan? openTimeout = null
													, TimeSpan? sendTimeout = null)
		{
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{

					// The first attempt runs on the caller's existing proxy; the cache is only
					// involved from the second attempt on.
					if (retry == 0)
					{
						return method(p1);
					}
					
					// The null-coalescing assignment keeps caller-supplied timeouts and fills in
					// 10 seconds and 1 minute otherwise.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// forceCreateNewChannel true closes and replaces the cached channel for this
					// endpoint and T under clientIdentifier, because the old one just failed.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, 
						sendTimeout.Value, false, true);

					// The argument array holds p1 in slot 0, matching the single parameter of the
					// method the delegate is bound to.
					return (R)method.Method.Invoke(iface, new object[] { p1 });
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// A second failure has retry equal to 1, which is not less than MAX_RETRY, so
					// it falls through to the throw.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}
        /// <summary>
        /// Retry form for callers that own the factory: the second attempt uses a channel from
        /// ForceCreateChannel, which closes any cached channel for the factory's address and T
        /// under clientIdentifier, then creates and opens a new one with the binding's OpenTimeout.
        /// </summary>
        public static R DoReliableCall<R, T>(string clientIdentifier, string endpoint, RMDel<R> method, ChannelFactory<T> factory)
        {
            const int MAX_RETRY = 1;
            // Two passes at most, as in the endpoint-based forms; the difference lies only in
            // where the retry channel comes from.
            for (var retry = 0; true; retry++)
            {
                try
                {
                    if (retry == 0)
                    {
                        // The first attempt runs on the caller's own proxy, untouched by the
                        // cache.
                        return method();
                    }

                    // This runs only on retry 1, so a failure to create or open the channel is not
                    // retried again and reaches the caller after ForceCreateChannel has logged it
                    // at Warn.
                    var iface = ForceCreateChannel(clientIdentifier, factory, Logger.LogLevel.Warn);

                    // The delegate's MethodInfo is invoked on the fresh proxy, so method must be
                    // bound directly to a parameterless member of T.
                    return (R)method.Method.Invoke(iface, null);
                }
                catch (Exception exc)
                {
                    // TargetInvocationException from the reflective call is unwrapped so the real
                    // transport or service error is classified.
                    var innerException = exc;
                    if (exc is TargetInvocationException && exc.InnerException != null)
                        innerException = exc.InnerException;

                    // Only SocketException and non-fault CommunicationException on the first
                    // attempt lead to the retry; everything else is thrown at once.
                    if (retry < MAX_RETRY &&
                        (innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
                    {
                        Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
                        continue;
                    }

                    // The unwrapped exception is thrown, whether it came from the first or the
                    // second attempt.
                    throw innerException;
                }
            }
        }

        /// <summary>
        /// One-argument form of the factory-based retry; p1 is sent unchanged on both attempts.
        /// </summary>
        public static R DoReliableCall<R, T, P>(string clientIdentifier, string endpoint, RMDel<R, P> method, P p1, ChannelFactory<T> factory)
        {
            const int MAX_RETRY = 1;

            CheckMethodType(method.Method, typeof(T));

            for (var retry = 0; true; retry++)
            {
                try
                {

                    // The first attempt calls the delegate with p1 on whatever proxy it is bound
                    // to.
                    if (retry == 0)
                    {
                        return method(p1);
                    }
  
                    // A new channel replaces the cached one for this factory's address and
                    // contract before the second attempt.
                    var iface = ForceCreateChannel(clientIdentifier, factory, Logger.LogLevel.Warn);

                    // p1 travels in slot 0 of the argument array to the member of T behind the
                    // delegate.
                    return (R)method.Method.Invoke(iface, new object[] { p1 });
                }
                catch (Exception exc)
                {
                    var innerException = exc;
                    if (exc is TargetInvocationException && exc.InnerException != null)
                        innerException = exc.InnerException;

                    // A FaultException returned by the service is excluded from the retry even
                    // though it is a CommunicationException.
                    if (retry < MAX_RETRY &&
                        (innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
                    {
                        Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
                        continue;
                    }

                    throw innerException;
                }
            }
        }

        /// <summary>
        /// Two-argument retry; p1 and p2 go to the delegate first, then in array slots 0 and 1 to
        /// the reflective call on a forced new channel from GetChannel.
        /// </summary>
        public static R DoReliableCall<R, T, P1, P2>(string clientIdentifier, string endpoint, RMDel<R, P1, P2> method, P1 p1, P2 p2,
                                                      TimeSpan? openTimeout = null
                                                      , TimeSpan? sendTimeout = null)
		{
			// As in every variant here, one retry allows at most two invocations.
			const int MAX_RETRY = 1;
			
			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					// Attempt 0 uses the caller's proxy; nothing is cached or recreated unless it
					// fails with a retryable exception.
					if (retry == 0)
		            {
			          	return method(p1, p2);
					}

					
					// The defaults are applied only on this path, so a call that succeeds at once
					// never reads them.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// The close timeout is fixed at 10 seconds and receive is unlimited; only open
					// and send come from the caller.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, 
						sendTimeout.Value, false, true);

				    // Argument order in the array follows the parameter order of the bound member
				    // of T.
				    return (R)method.Method.Invoke(iface, new object[] {p1, p2});
				}
				catch (Exception exc)
				{
					// Only one level of TargetInvocationException is unwrapped; anything nested
					// deeper is classified by its outer type.
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Example: an EndpointNotFoundException on the first call is a
					// CommunicationException and not a fault, so it is logged and the call is
					// repeated on a new channel.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// A failure on the new channel, or any non-retryable first failure, leaves the
					// method here.
					throw innerException;
				}
			}
		}

        /// <summary>
        /// Invokes the given method with 3 parameters, retrying it once reliably. 
        /// </summary>
        /// <returns>Result of method invocation without reference and out parameters</returns>
        public static R DoReliableCall<R, T, P1, P2, P3>(string clientIdentifier, string endpoint, RMDel<R, P1, P2, P3> method, P1 p1, P2 p2, P3 p3,
													TimeSpan? openTimeout = null
													, TimeSpan? sendTimeout = null)
		{
			// Three-argument retry; the same two-pass scheme, with p1 to p3 sent unchanged on both
			// passes.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					// Attempt 0 calls the delegate directly with all three arguments.
					if (retry == 0)
					{
						return method(p1, p2, p3);
					}
					

					// Caller-supplied timeouts are kept; missing ones become 10 seconds to open
					// and 1 minute to send.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// The forced new channel replaces whatever is cached for this endpoint and T
					// under clientIdentifier.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// p1, p2 and p3 fill slots 0 to 2 of the argument array for the bound member
					// of T.
					return (R)method.Method.Invoke(iface, new object[] { p1, p2, p3 });
				}
				catch (Exception exc)
				{
					// The inner exception of a TargetInvocationException is the one classified
					// below.
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// A SocketException qualifies for the retry, for example a refused connection
					// surfacing directly from the first call.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// The exception from the final attempt, or a non-retryable one, is thrown
					// unwrapped.
					throw innerException;
				}
			}
		}

		/// <summary>
		/// Four-argument retry; arguments p1 to p4 reach the bound member of T in order on both
		/// attempts.
		/// </summary>
		public static R DoReliableCall<R, T, P1, P2, P3, P4>(string clientIdentifier, string endpoint, RMDel<R, P1, P2, P3, P4> method, P1 p1, P2 p2, P3 p3, P4 p4, 
													TimeSpan? openTimeout = null
													, TimeSpan? sendTimeout = null)
		{
			// One retry allows at most two invocations in total.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					// The first pass runs on the caller's proxy and returns its result directly.
					if (retry == 0)
					{
						return method(p1, p2, p3, p4);
					}

					// The open and send defaults apply only when the caller passed null.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// Requests a brand-new channel so the retry does not reuse the one that just
					// failed.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// The reflective call returns object; the cast to R relies on R matching the
					// member's return type.
					return (R) method.Method.Invoke(iface, new object[] {p1, p2, p3, p4});
				}
				catch (Exception exc)
				{
					// Unwrapping matters because every error from Invoke is wrapped, even a
					// SocketException thrown by the proxy.
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first failure can be retried; retry 1 fails this check.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// The caller receives the unwrapped exception.
					throw innerException;
				}
			}
		}
		
		/// <summary>
		/// Invokes the given method with 5 parameters, retrying it once reliably. NB : It will attempt to use 
		/// the cached ChannelFactory and Channel after the first failure.
		/// </summary>
		/// <typeparam name="R">Return type of the method</typeparam>
		/// <typeparam name="T">Interface to call the method on</typeparam>
		/// <param name="endpoint">Endpoint to call to</param>
		/// <param name="method">Method taking p1, p2, p3, p4 and p5 as parameters and returning R</param>
		/// <param name="p1">p1 parameter to pass to the method</param>
		/// <param name="p2">p2 parameter to pass to the method</param>
		/// <param name="p3">p3 parameter to pass to the method</param>
		/// <param name="p4">p4 parameter to pass to the method</param>
		/// <param name="p5">p5 parameter to pass to the method</param>
        public static R DoReliableCall<R, T, P1, P2, P3, P4, P5>(string clientIdentifier, string endpoint, RMDel<R, P1, P2, P3, P4, P5> method, P1 p1, P2 p2, P3 p3
                                                      , P4 p4, P5 p5
													, TimeSpan? openTimeout = null
													, TimeSpan? sendTimeout = null)
		{
			// Five-argument retry on a forced new channel from GetChannel, with the same
			// classification of failures.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					// The first attempt calls the delegate with p1 to p5 on whatever proxy it is
					// bound to.
					if (retry == 0)
					{
						return method(p1, p2, p3, p4, p5);
					}

					// The 10-second open and 1-minute send defaults are applied only on the retry
					// path.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// The retry channel comes from the endpoint text through GetFactory, which may
					// reuse a cached factory.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// The five arguments fill slots 0 to 4 of the array passed to Invoke.
					return (R)method.Method.Invoke(iface, new object[] { p1, p2, p3, p4, p5 });
				}
				catch (Exception exc)
				{
					// The inner exception of a TargetInvocationException is the one that is
					// classified and thrown.
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Service faults are rethrown without a retry; transport failures get one more
					// attempt.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// A failure of the second attempt ends the call here.
					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 7 parameters, retrying it once reliably. NB : It will attempt to use 
		/// the cached ChannelFactory and Channel after the first failure.
		/// </summary>
		/// <typeparam name="R">Return type of the method</typeparam>
		/// <typeparam name="T">Interface to call the method on</typeparam>
		/// <param name="endpoint">Endpoint to call to</param>
		/// <param name="method">Method taking p1, p2, p3, p4, p5, p6 and p7 as parameters and returning R</param>
		/// <param name="p1">p1 parameter to pass to the method</param>
		/// <param name="p2">p2 parameter to pass to the method</param>
		/// <param name="p3">p3 parameter to pass to the method</param>
		/// <param name="p4">p4 parameter to pass to the method</param>
		/// <param name="p5">p5 parameter to pass to the method</param>
		/// <param name="p6">p6 parameter to pass to the method</param>
		/// <param name="p7">p7 parameter to pass to the method</param>
		public static R DoReliableCall<R, T, P1, P2, P3, P4, P5, P6, P7>(string clientIdentifier, string endpoint, 
                                                                        RMDel<R, P1, P2, P3, P4, P5, P6, P7> method,
													     P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7,
													     TimeSpan? openTimeout = null
													     , TimeSpan? sendTimeout = null)
		{
			// Seven-argument retry; p1 to p7 are sent unchanged on both attempts, and the retry
			// runs on a forced new channel.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					// Attempt 0 uses the caller's proxy with all seven arguments.
					if (retry == 0)
					{
						return method(p1, p2, p3, p4, p5, p6, p7);
					}

					// Null timeouts become 10 seconds to open and 1 minute to send for the retry
					// channel.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// The cached channel for this endpoint and T under clientIdentifier is closed
					// and replaced before the second attempt.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// The array passed to Invoke holds the seven arguments in parameter order.
					return (R)method.Method.Invoke(iface, new object[] { p1, p2, p3, p4, p5, p6, p7 });
				}
				catch (Exception exc)
				{
					// Errors raised inside the reflective call arrive wrapped and are unwrapped
					// here.
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first failure, and only a transport-type failure, leads to another
					// pass.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// The unwrapped exception from the last attempt reaches the caller.
					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given getter property, retrying it once reliably. NB : It will attempt to use 
		/// the cached ChannelFactory and Channel after the first failure.
		/// </summary>
		/// <typeparam name="R">Return type of the property</typeparam>
		/// <typeparam name="T">Interface to call the property on</typeparam>
		/// <param name="endpoint">Endpoint to call to</param>
		/// <param name="property">Property returning R</param>
		/// <param name="openTimeout"></param>
		/// <param name="sendTimeout"></param>
		public static R DoReliableCallGetter<R, T>(string clientIdentifier, string endpoint, Func<R> property, TimeSpan? openTimeout = null
													, TimeSpan? sendTimeout = null)
		{
			// Getter retry: property is read once as given; on a retryable failure,
			// property.Method is invoked on a forced new channel. That Method must be the get
			// accessor of a property of T, so property has to be bound straight to that accessor
			// and not wrapped in a lambda.
			const int MAX_RETRY = 1;

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first read goes through the caller's existing proxy.
						return property();
					}

					// Timeout defaults for the retry channel: 10 seconds to open and 1 minute to
					// send.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// The new channel replaces the one cached for this endpoint and T under
					// clientIdentifier.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// A getter takes no arguments, so null is passed as the argument list.
					return (R) property.Method.Invoke(iface, null);
				}
				catch (Exception exc)
				{
					// The inner exception of a TargetInvocationException is classified.
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Faults returned by the service are not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// The final exception is thrown unwrapped.
					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 11 parameters, 2 out parameters, retrying it once reliably. 
		///  NB : It will attempt to use the cached ChannelFactory and Channel after the first failure.
		/// </summary>
		/// <typeparam name="R">Return type of the method</typeparam>
		/// <typeparam name="T">Interface to call the method on</typeparam>
		/// <param name="endpoint">Endpoint to call to</param>
		/// <param name="method">Method taking p1, p2...p11 as parameters and returning R</param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <param name="p3"></param>
		/// <param name="p4"></param>
		/// <param name="p5"></param>
		/// <param name="p6"></param>
		/// <param name="p7"></param>
		/// <param name="p8"></param>
		/// <param name="p9"></param>
		/// <param name="p10"></param>
		/// <param name="p11"></param>
		/// <returns>Result of method invocation with reference and out parameters = <paramref name="p10"/> and <paramref name="p11"/>, respectively.</returns>
		public static R DoReliableCallOut<R, T, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11>(string clientIdentifier, string endpoint,
														RMDelOut<R, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11> method,
														P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7, P8 p8, P9 p9,
														out P10 p10, out P11 p11,
													    TimeSpan? openTimeout = null
													    , TimeSpan? sendTimeout = null)
		{
			// Retry for a member with nine inputs and two out parameters; the out values from
			// whichever attempt succeeds are handed back through p10 and p11.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			// C# requires out parameters to be assigned on every exit, including a throw, so both
			// start at their defaults; a successful first call overwrites them.
			p10 = default(P10);
			p11 = default(P11);

			// At most two passes, as elsewhere.
			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt writes p10 and p11 directly through the delegate's out
						// parameters.
						return method(p1, p2, p3, p4, p5, p6, p7, p8, p9, out p10, out p11);
					}

					// Open and send defaults for the retry channel are 10 seconds and 1 minute.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// The cached channel is replaced before the second attempt.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// Slots 9 and 10 hold the current p10 and p11 only as placeholders; the member
					// treats them as out parameters and ignores their incoming values.
					object[] param = { p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11 };

                    // Invoke writes the out results back into slots 9 and 10 of the same array.
                    var tempOut = (R)method.Method.Invoke(iface, param);
					// Copying the slots back is the only way the reflective call's out values
					// reach the caller.
					p10 = (P10)param[9];
					p11 = (P11)param[10];

					// The return value was kept in tempOut so both out values could be copied
					// before returning.
					return tempOut;
				}
				catch (Exception exc)
				{
					// The inner exception of a TargetInvocationException is classified below.
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only SocketException and non-fault CommunicationException on the first
					// attempt lead to the retry.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// When this throws, p10 and p11 hold whatever was last assigned, at least
					// their defaults.
					throw innerException;
				}
			}
		}
		
		/// <summary>
		/// Invokes the given method with 2 parameters(with the second being a ref param), retrying it once reliably. 
		///  NB : It will attempt to use the cached ChannelFactory and Channel after the first failure.
		/// </summary>
		/// <typeparam name="R">Return type of the method</typeparam>
		/// <typeparam name="T">Interface to call the method on</typeparam>
		/// <param name="endpoint">Endpoint to call to</param>
		/// <param name="method">Method taking p1 and ref p2 as parameters and returning R</param>
		/// <param name="p1">p1 parameter to pass to the method</param>
		/// <param name="p2">p2 parameter to pass to the method (as ref)</param>
		/// <returns>Result of method invocation with reference and out parameter = <paramref name="p2"/>.</returns>
		public static R DoReliableCallRef<R, T, P1, P2>(string clientIdentifier, string endpoint, RMDelRef<R, P1, P2> method, P1 p1, ref P2 p2
                                                        , TimeSpan? openTimeout = null
													    , TimeSpan? sendTimeout = null)
		{
			// Retry for a member whose second parameter is ref; the value the successful attempt
			// leaves in p2 is handed back to the caller.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					// The first attempt passes the caller's variable by ref directly.
					if (retry == 0)
					{
						// On success, any change the member makes to p2 is already visible to the
						// caller.
						return method(p1, ref p2);
					}

					// Defaults of 10 seconds to open and 1 minute to send apply to the retry
					// channel.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// A forced new channel for this endpoint and T replaces the failed one.
					var iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						           sendTimeout.Value, false, true);

					// Slot 1 carries the current value of p2 into the ref parameter of the
					// reflective call.
					object[] param = { p1, p2 };
					// Invoke stores the value the member leaves in the ref parameter back into
					// slot 1.
					var tempOut = (R)method.Method.Invoke(iface, param);
					// The copy back gives the caller the updated ref value, as a direct call
					// would.
					p2 = (P2)param[1];

                    return tempOut;
				}
				catch (Exception exc)
				{
					// The inner exception of a TargetInvocationException is classified.
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Faults returned by the service are not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// The final exception is thrown unwrapped.
					throw innerException;
				}
			}
		}
		
		/// <summary>
		/// Invokes the given method with 3 parameters(with the third being a ref param), retrying it once reliably. 
		///  NB : It will attempt to use the cached ChannelFactory and Channel after the first failure.
		/// </summary>
		/// <typeparam name="R">Return type of the method</typeparam>
		/// <typeparam name="T">Interface to call the method on</typeparam>
		/// <param name="endpoint">Endpoint to call to</param>
		/// <param name="method">Method taking p1, p2 and ref p3 as parameters and returning R</param>
		/// <param name="p1">p1 parameter to pass to the method</param>
		/// <param name="p2">p2 parameter to pass to the method</param>
		/// <param name="p3">p3 parameter to pass to the method (as ref)</param>
		/// <returns>Result of method invocation with reference and out parameter = <paramref name="p3"/>.</returns>
		public static R DoReliableCallRef<R, T, P1, P2, P3>(string clientIdentifier, string endpoint, RMDelRef<R, P1, P2, P3> method, P1 p1, P2 p2, ref P3 p3
                                                            , TimeSpan? openTimeout = null
													        , TimeSpan? sendTimeout = null)
		{
			// Ref retry where the third parameter is ref; p3 receives the value left by the
			// successful attempt.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt passes p3 by ref through the delegate.
						return method(p1, p2, ref p3);
					}
					
					// The retry timeouts default to 10 seconds to open and 1 minute to send.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// The retry channel comes from GetChannel with forceCreateNewChannel set.
					var iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// p3 sits in slot 2, the ref position of the bound member.
					object[] param = { p1, p2, p3 };
					var tempOut = (R)method.Method.Invoke(iface, param);
					// The ref result is copied from slot 2 back into the caller's variable.
					p3 = (P3)param[2];

                    return tempOut;
				}
				catch (Exception exc)
				{
					// The inner exception of a TargetInvocationException is the one classified.
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first failure of a transport type gets a second pass.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// The unwrapped exception ends the call.
					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method without parameters, retrying it once reliably. 
		/// </summary>
		public static void DoReliableCallVoid<T>(string clientIdentifier, string endpoint, RMDelVoid method, TimeSpan? openTimeout = null,
													TimeSpan? sendTimeout = null)
		{
			// Void retry without arguments; the same two-pass scheme as DoReliableCall, ending
			// with a plain return instead of a value.
			const int MAX_RETRY = 1;

			for (var retry = 0; true; retry++)
			{
				try
				{
					// The first pass runs on the caller's proxy.
					if (retry == 0)
					{
						// The delegate is called and the method returns at once if it does not
						// throw.
						method();
						return;
					}

					// Timeout defaults for the retry channel: 10 seconds to open and 1 minute to
					// send.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// The channel that replaces the failed one is forced new.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// The bound member of T is invoked with no arguments; any return value is
					// ignored.
					method.Method.Invoke(iface, null);
					return;
				}
				catch (Exception exc)
				{
					// The inner exception of a TargetInvocationException is classified below.
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// A FaultException is not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// The unwrapped exception from the last attempt is thrown.
					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 1 parameter, retrying it once reliably. 
		/// </summary>
		public static void DoReliableCallVoid<T, P>(string clientIdentifier, string endpoint, RMDelVoid<P> method, P p1, TimeSpan? openTimeout = null
													, TimeSpan? sendTimeout = null)
		{
			// Void one-argument retry; p1 is sent on both attempts, and the second attempt runs on
			// a forced new channel.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt runs directly through the delegate.
						method(p1);
						return;
					}

					// The defaults of 10 seconds and 1 minute are used only when the caller passed
					// null.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// The cached channel for this endpoint and T under clientIdentifier is
					// replaced.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// p1 goes in slot 0 of the argument array.
					method.Method.Invoke(iface, new object[] { p1 });
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Transport-type failures on the first attempt lead to the single retry.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// Other failures, and a second failure, are thrown unwrapped.
					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 2 parameters, retrying it once reliably. 
		/// </summary>
		public static void DoReliableCallVoid<T, P1, P2>(string clientIdentifier, string endpoint, RMDelVoid<P1, P2> method, P1 p1, P2 p2, 
														 TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
		{
			// Void two-argument retry following the same pattern.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt sends p1 and p2 through the delegate.
						method(p1, p2);
						return;
					}

					// The timeout defaults apply on the retry path only.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// A forced new channel replaces the failed one.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// The two arguments fill slots 0 and 1 in parameter order.
					method.Method.Invoke(iface, new object[] { p1, p2 });
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Faults returned by the service are not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// The final exception is thrown unwrapped.
					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 3 parameters, retrying it once reliably. 
		/// </summary>
		public static void DoReliableCallVoid<T, P1, P2, P3>(string clientIdentifier, string endpoint, RMDelVoid<P1, P2, P3> method, 
															 P1 p1, P2 p2, P3 p3, 
															 TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
		{
			// Void three-argument retry following the same pattern.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt calls the delegate with all three arguments.
						method(p1, p2, p3);
						return;
					}

					// Null timeouts become 10 seconds to open and 1 minute to send.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// The cached channel is closed and recreated before the second attempt.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// The argument array holds the three arguments in order.
					method.Method.Invoke(iface, new object[] { p1, p2, p3 });
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first failure, and only a transport-type one, is retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// The unwrapped exception ends the call.
					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 3 parameters (with the last 2 being out params), retrying it once reliably. 
		/// </summary>
		public static void DoReliableCallVoidOut<T, P1, P2, P3>(string clientIdentifier, string endpoint, RMDelVoidOut<P1, P2, P3> method, 
															    P1 p1, out P2 p2, out P3 p3, 
															    TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
		{
			// Void retry with one input and two out parameters; p2 and p3 receive the values from
			// the successful attempt.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			// The out parameters are assigned up front so every exit, including a throw, leaves
			// them defined.
			p2 = default(P2);
			p3 = default(P3);

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt writes p2 and p3 through the delegate's out
						// parameters.
						method(p1, out p2, out p3);
						return;
					}

					// Defaults for the retry channel are 10 seconds to open and 1 minute to send.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// A forced new channel replaces the failed one.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// Slots 1 and 2 are placeholders for the out parameters; their incoming values
					// are not read by the member.
					object[] param = { p1, p2, p3 };
					// Invoke fills slots 1 and 2 with the out results.
					method.Method.Invoke(iface, param);
					// Both out values are copied back from the array to the caller.
					p2 = (P2)param[1];
					p3 = (P3)param[2];
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// A FaultException is rethrown without a retry.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// When this throws, p2 and p3 keep their last assigned values, at least the
					// defaults.
					throw innerException;
				}
			}
		}
		
		/// <summary>
		/// Invokes the given method with 2 parameters (with the last one being a ref param), retrying it once reliably. 
		/// </summary>
		public static void DoReliableCallVoidRef<T, P1, P2>(string clientIdentifier, string endpoint, RMDelVoidRef<P1, P2> method, 
															    P1 p1, ref P2 p2, 
															    TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
		{
			// Void retry whose second parameter is ref; p2 is passed in and its final value is
			// handed back.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt passes the caller's variable by ref directly.
						method(p1, ref p2);
						return;
					}

					// Defaults for the retry channel are 10 seconds to open and 1 minute to send.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// A forced new channel replaces the failed one.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// Slot 1 carries the current value of p2 into the ref parameter.
					object[] param = { p1, p2 };
					// Invoke leaves the member's updated ref value in slot 1.
					method.Method.Invoke(iface, param);
					// The updated value is copied back to the caller's variable.
					p2 = (P2)param[1];
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first transport-type failure is retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					// The unwrapped exception ends the call.
					throw innerException;
				}
			}
		}
		
		/// <summary>
		/// Invokes the given method with 3 parameters (with the last one being a ref param), retrying it once reliably. 
		/// </summary>
		public static void DoReliableCallVoidRef<T, P1, P2, P3>(string clientIdentifier, string endpoint, RMDelVoidRef<P1, P2, P3> method, 
															    P1 p1, P2 p2, ref P3 p3, 
															    TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
		{
			// Void retry whose third parameter is ref.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt passes p3 by ref through the delegate.
						method(p1, p2, ref p3);
						return;
					}

					// Null timeouts become 10 seconds to open and 1 minute to send.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// A forced new channel replaces the failed one.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// p3 occupies slot 2, the ref position of the bound member.
					object[] param = { p1, p2, p3 };
					method.Method.Invoke(iface, param);
					// The ref result is copied back from slot 2.
					p3 = (P3)param[2];
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// A FaultException is not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 4 parameters (with the last one being a ref param), retrying it once reliably. 
		/// </summary>
		public static void DoReliableCallVoidRef<T, P1, P2, P3, P4>(string clientIdentifier, string endpoint, RMDelVoidRef<P1, P2, P3, P4> method, 
															    P1 p1, P2 p2, P3 p3, ref P4 p4, 
															    TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
		{
			// Void retry whose fourth parameter is ref.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt passes p4 by ref through the delegate.
						method(p1, p2, p3, ref p4);
						return;
					}

					// Defaults for the retry channel are 10 seconds to open and 1 minute to send.
					openTimeout = openTimeout ?? TimeSpan.FromSeconds(10);
					sendTimeout = sendTimeout ?? TimeSpan.FromMinutes(1);

					// A forced new channel replaces the failed one.
					T iface = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue,
						sendTimeout.Value, false, true);

					// p4 sits in slot 3, the ref position.
					object[] param = { p1, p2, p3, p4 };
					method.Method.Invoke(iface, param);
					// The value the member left in slot 3 goes back to the caller.
					p4 = (P4)param[3];
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first transport-type failure is retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method without parameters, retrying it once on a new channel of the given factory.
		/// </summary>
		public static R DoReliableCallFactory<R, T>(string clientIdentifier, RMDel<R> method, ChannelFactory<T> factory)
		{
			// Factory-based forms take the retry channel from GetChannel with the caller's
			// factory, a 10-second open timeout and forceCreateNewChannel set. This closes and
			// replaces the cached channel for the factory's address and T under clientIdentifier,
			// keyed the same way as channels made from endpoint text.
			const int MAX_RETRY = 1;

			// At most two passes.
			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt uses the caller's proxy directly.
						return method();
					}

					// No endpoint text is involved; the factory's own endpoint address forms the
					// cache key.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// The parameterless member behind the delegate is invoked on the new proxy.
					return (R)method.Method.Invoke(iface, null);
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// SocketException and non-fault CommunicationException on the first attempt
					// lead to the retry.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						// This form alone waits 100 ms before the second attempt; the other
						// factory forms retry at once.
						Thread.Sleep(100);
						continue;
					}

					// The unwrapped exception ends the call.
					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 1 parameter, retrying it once on a new channel of the given factory.
		/// </summary>
		public static R DoReliableCallFactory<R, T, P>(string clientIdentifier, RMDel<R, P> method, P p1, ChannelFactory<T> factory)
		{
			// One-argument factory-based retry; p1 is sent on both attempts.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt calls the delegate on its own proxy.
						return method(p1);
					}

					// The retry channel is forced new on the caller's factory with a 10-second
					// open timeout.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// p1 travels in slot 0 of the argument array.
					return (R)method.Method.Invoke(iface, new object[] { p1 });
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// A FaultException is rethrown without a retry.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 2 parameters, retrying it once on a new channel of the given factory.
		/// </summary>
		public static R DoReliableCallFactory<R, T, P1, P2>(string clientIdentifier, RMDel<R, P1, P2> method, P1 p1, P2 p2, ChannelFactory<T> factory)
		{
			// Two-argument factory-based retry.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt sends p1 and p2 through the delegate.
						return method(p1, p2);
					}

					// A forced new channel on the given factory replaces the cached one.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// Both arguments go in parameter order.
					return (R)method.Method.Invoke(iface, new object[] { p1, p2 });
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first transport-type failure is retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 3 parameters, retrying it once on a new channel of the given factory.
		/// </summary>
		public static R DoReliableCallFactory<R, T, P1, P2, P3>(string clientIdentifier, RMDel<R, P1, P2, P3> method, P1 p1, P2 p2, P3 p3,
																ChannelFactory<T> factory)
		{
			// Three-argument factory-based retry.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt calls the delegate directly.
						return method(p1, p2, p3);
					}

					// The cached channel for this factory's address and T is closed and recreated.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// The argument array holds p1 to p3 in order.
					return (R)method.Method.Invoke(iface, new object[] { p1, p2, p3 });
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Faults returned by the service are not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 4 parameters, retrying it once on a new channel of the given factory.
		/// </summary>
		public static R DoReliableCallFactory<R, T, P1, P2, P3, P4>(string clientIdentifier, RMDel<R, P1, P2, P3, P4> method,
																	P1 p1, P2 p2, P3 p3, P4 p4, ChannelFactory<T> factory)
		{
			// Four-argument factory-based retry.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt runs on the caller's proxy.
						return method(p1, p2, p3, p4);
					}

					// A forced new channel with a 10-second open timeout is used for the retry.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// The four arguments fill slots 0 to 3.
					return (R)method.Method.Invoke(iface, new object[] { p1, p2, p3, p4 });
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only SocketException or non-fault CommunicationException on the first
					// attempt leads to a retry.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 5 parameters, retrying it once on a new channel of the given factory.
		/// </summary>
		public static R DoReliableCallFactory<R, T, P1, P2, P3, P4, P5>(string clientIdentifier, RMDel<R, P1, P2, P3, P4, P5> method,
																		P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, ChannelFactory<T> factory)
		{
			// Five-argument factory-based retry.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt calls the delegate with all five arguments.
						return method(p1, p2, p3, p4, p5);
					}

					// The retry channel is forced new on the caller's factory.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// Arguments are passed in parameter order.
					return (R)method.Method.Invoke(iface, new object[] { p1, p2, p3, p4, p5 });
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// A FaultException is not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 7 parameters, retrying it once on a new channel of the given factory.
		/// </summary>
		public static R DoReliableCallFactory<R, T, P1, P2, P3, P4, P5, P6, P7>(string clientIdentifier,
																				RMDel<R, P1, P2, P3, P4, P5, P6, P7> method,
																				P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7,
																				ChannelFactory<T> factory)
		{
			// Seven-argument factory-based retry.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt runs on the caller's proxy.
						return method(p1, p2, p3, p4, p5, p6, p7);
					}

					// A forced new channel replaces the one cached for this factory's address and
					// T.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// The seven arguments fill slots 0 to 6.
					return (R)method.Method.Invoke(iface, new object[] { p1, p2, p3, p4, p5, p6, p7 });
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first transport-type failure is retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given void method without parameters, retrying it once on a new channel of the given factory.
		/// </summary>
		public static void DoReliableCallVoidFactory<T>(string clientIdentifier, RMDelVoid method, ChannelFactory<T> factory)
		{
			// Void factory-based retry without arguments.
			const int MAX_RETRY = 1;

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt calls the delegate and returns if it succeeds.
						method();
						return;
					}

					// The retry channel is forced new on the given factory with a 10-second open
					// timeout.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// Any return value of the reflective call is ignored.
					method.Method.Invoke(iface, null);
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Faults returned by the service are rethrown at once.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given void method with 1 parameter, retrying it once on a new channel of the given factory.
		/// </summary>
		public static void DoReliableCallVoidFactory<T, P>(string clientIdentifier, RMDelVoid<P> method, P p1, ChannelFactory<T> factory)
		{
			// Void one-argument factory-based retry.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt sends p1 through the delegate.
						method(p1);
						return;
					}

					// A forced new channel on the given factory is used for the retry.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// p1 goes in slot 0.
					method.Method.Invoke(iface, new object[] { p1 });
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first transport-type failure is retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 2 parameters (with the second being a ref param), retrying it once on a new channel of the given factory.
		/// </summary>
		public static R DoReliableCallRefFactory<R, T, P1, P2>(string clientIdentifier, RMDelRef<R, P1, P2> method, P1 p1, ref P2 p2,
															   ChannelFactory<T> factory)
		{
			// Factory-based retry with a ref second parameter; p2 receives the value left by the
			// successful attempt.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt passes p2 by ref directly.
						return method(p1, ref p2);
					}

					// A forced new channel on the given factory is used for the retry.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// Slot 1 carries the current p2 into the ref parameter.
					object[] param = { p1, p2 };
					var tempOut = (R)method.Method.Invoke(iface, param);
					// The member's updated ref value is copied back from slot 1.
					p2 = (P2)param[1];

					return tempOut;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// A FaultException is not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 3 parameters (with the third being a ref param), retrying it once on a new channel of the given factory.
		/// </summary>
		public static R DoReliableCallRefFactory<R, T, P1, P2, P3>(string clientIdentifier, RMDelRef<R, P1, P2, P3> method, P1 p1, P2 p2, ref P3 p3,
																   ChannelFactory<T> factory)
		{
			// Factory-based retry with a ref third parameter.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt passes p3 by ref through the delegate.
						return method(p1, p2, ref p3);
					}

					// The cached channel is closed and a new one opened on the given factory.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// p3 sits in slot 2, the ref position.
					object[] param = { p1, p2, p3 };
					var tempOut = (R)method.Method.Invoke(iface, param);
					// The ref result is copied back from slot 2.
					p3 = (P3)param[2];

					return tempOut;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first transport-type failure is retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given void method with 2 parameters, retrying it once on a new channel of the given factory.
		/// </summary>
		public static void DoReliableCallVoidFactory<T, P1, P2>(string clientIdentifier, RMDelVoid<P1, P2> method, P1 p1, P2 p2,
																ChannelFactory<T> factory)
		{
			// Void two-argument factory-based retry.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt sends p1 and p2 through the delegate.
						method(p1, p2);
						return;
					}

					// A forced new channel on the given factory is used for the retry.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// Both arguments go in parameter order.
					method.Method.Invoke(iface, new object[] { p1, p2 });
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Faults returned by the service are not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given void method with 2 parameters (with the last one being a ref param), retrying it once on a new channel of the given factory.
		/// </summary>
		public static void DoReliableCallVoidRefFactory<T, P1, P2>(string clientIdentifier, RMDelVoidRef<P1, P2> method, P1 p1, ref P2 p2,
																   ChannelFactory<T> factory)
		{
			// Void factory-based retry with a ref second parameter.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt passes p2 by ref directly.
						method(p1, ref p2);
						return;
					}

					// A forced new channel is opened on the given factory.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// Slot 1 carries p2 into the ref parameter.
					object[] param = { p1, p2 };
					method.Method.Invoke(iface, param);
					// The updated ref value is copied back from slot 1.
					p2 = (P2)param[1];
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first transport-type failure is retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given void method with 3 parameters (with the last one being a ref param), retrying it once on a new channel of the given factory.
		/// </summary>
		public static void DoReliableCallVoidRefFactory<T, P1, P2, P3>(string clientIdentifier, RMDelVoidRef<P1, P2, P3> method,
																	   P1 p1, P2 p2, ref P3 p3, IChannelFactory factory)
		{
			// Void factory-based retry with a ref third parameter; this form takes the factory as
			// IChannelFactory and casts it when retrying.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt passes p3 by ref directly.
						method(p1, p2, ref p3);
						return;
					}

					// A factory that is not a ChannelFactory<T> makes this cast throw
					// InvalidCastException; that is not a retryable type, so it reaches the
					// caller.
					T iface = GetChannel<T>(clientIdentifier, (ChannelFactory<T>)factory, TimeSpan.FromSeconds(10), true);

					// p3 sits in slot 2, the ref position.
					object[] param = { p1, p2, p3 };
					method.Method.Invoke(iface, param);
					// The ref result is copied back from slot 2.
					p3 = (P3)param[2];
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// A FaultException is not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given void method with 4 parameters (with the last one being a ref param), retrying it once on a new channel of the given factory.
		/// </summary>
		public static void DoReliableCallVoidRefFactory<T, P1, P2, P3, P4>(string clientIdentifier, RMDelVoidRef<P1, P2, P3, P4> method,
																		   P1 p1, P2 p2, P3 p3, ref P4 p4, ChannelFactory<T> factory)
		{
			// Void factory-based retry with a ref fourth parameter.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt passes p4 by ref directly.
						method(p1, p2, p3, ref p4);
						return;
					}

					// A forced new channel on the given factory is used for the retry.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// p4 sits in slot 3, the ref position.
					object[] param = { p1, p2, p3, p4 };
					method.Method.Invoke(iface, param);
					// The updated ref value is copied back from slot 3.
					p4 = (P4)param[3];
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first transport-type failure is retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given getter property, retrying it once on a new channel of the given factory.
		/// </summary>
		public static R DoReliableCallGetterFactory<R, T>(string clientIdentifier, Func<R> property, ChannelFactory<T> factory)
		{
			// Factory-based getter retry; property must be bound straight to the get accessor of a
			// property of T, since that accessor is reinvoked on the new proxy.
			const int MAX_RETRY = 1;

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first read goes through the caller's proxy.
						return property();
					}

					// A forced new channel on the given factory is used for the retry.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// A getter takes no arguments, so null is passed.
					return (R)property.Method.Invoke(iface, null);
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Faults returned by the service are not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given method with 11 parameters, 2 out parameters, retrying it once on a new channel of the given factory.
		/// </summary>
		public static R DoReliableCallOutFactory<R, T, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11>(string clientIdentifier,
														RMDelOut<R, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11> method,
														P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7, P8 p8, P9 p9,
														out P10 p10, out P11 p11, ChannelFactory<T> factory)
		{
			// Factory-based retry with nine inputs and two out parameters.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			// The out parameters start at their defaults because every exit, including a throw,
			// must leave them assigned.
			p10 = default(P10);
			p11 = default(P11);

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt writes p10 and p11 through the delegate's out
						// parameters.
						return method(p1, p2, p3, p4, p5, p6, p7, p8, p9, out p10, out p11);
					}

					// A forced new channel on the given factory is used for the retry.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// Slots 9 and 10 are placeholders for the out parameters.
					object[] param = { p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11 };

					// Invoke writes the out results into slots 9 and 10.
					var tempOut = (R)method.Method.Invoke(iface, param);
					// Both out values are copied back to the caller before returning.
					p10 = (P10)param[9];
					p11 = (P11)param[10];

					return tempOut;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// Only the first transport-type failure is retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// Invokes the given void method with 3 parameters (with the last 2 being out params), retrying it once on a new channel of the given factory.
		/// </summary>
		public static void DoReliableCallVoidOutFactory<T, P1, P2, P3>(string clientIdentifier, RMDelVoidOut<P1, P2, P3> method,
																	   P1 p1, out P2 p2, out P3 p3, ChannelFactory<T> factory)
		{
			// Void factory-based retry with one input and two out parameters.
			const int MAX_RETRY = 1;

			CheckMethodType(method.Method, typeof(T));

			// The out parameters are assigned up front so every exit leaves them defined.
			p2 = default(P2);
			p3 = default(P3);

			for (var retry = 0; true; retry++)
			{
				try
				{
					if (retry == 0)
					{
						// The first attempt writes p2 and p3 directly.
						method(p1, out p2, out p3);
						return;
					}

					// A forced new channel on the given factory is used for the retry.
					T iface = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);

					// Slots 1 and 2 are placeholders for the out parameters.
					object[] param = { p1, p2, p3 };
					method.Method.Invoke(iface, param);
					// The out values are copied back from slots 1 and 2.
					p2 = (P2)param[1];
					p3 = (P3)param[2];
					return;
				}
				catch (Exception exc)
				{
					var innerException = exc;
					if (exc is TargetInvocationException && exc.InnerException != null)
						innerException = exc.InnerException;

					// A FaultException is not retried.
					if (retry < MAX_RETRY &&
						(innerException is SocketException || (innerException is CommunicationException && !(innerException is FaultException))))
					{
						Logger.DoLog("DoReliableCall(), Retry# {1} got exception: {0}", exc, retry);
						continue;
					}

					throw innerException;
				}
			}
		}

		/// <summary>
		/// A zero open timeout makes the full GetChannel use the binding's OpenTimeout; the cached
		/// channel is reused when usable.
		/// </summary>
		public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, Logger.LogLevel level = Logger.LogLevel.Warn)
		{
			return GetChannel<T>(clientIdentifier, factory, TimeSpan.Zero, false, level);
		}

		/// <summary>
		/// Caller-chosen open timeout, with no forced recreation.
		/// </summary>
		public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout,
									  Logger.LogLevel level = Logger.LogLevel.Warn)
		{
			return GetChannel<T>(clientIdentifier, factory, openTimeout, false, level);
		}

		/// <summary>
		/// Logs failures at Warn; forceCreateNewChannel lets the retry helpers replace a channel
		/// that just failed.
		/// </summary>
		public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel)
		{
			return GetChannel<T>(clientIdentifier, factory, openTimeout, forceCreateNewChannel, Logger.LogLevel.Warn);
		}

		/// <summary>
		/// Returns a cached, open channel of the given factory. A new channel is created when none is cached, when the cached one
		/// is faulted, closing or closed, older than a day, or when <paramref name="forceCreateNewChannel"/> is set.
		/// </summary>
		public static T GetChannel<T>(string clientIdentifier, string strName, ChannelFactory<T> factory, TimeSpan openTimeout,
									  bool forceCreateNewChannel, Logger.LogLevel level)
		{
			try
			{
				var type = typeof(T);
				var channelIsCached = false;

				// Zero means that the binding's OpenTimeout is used; the substituted value is what
				// OpenChannel receives.
				if (openTimeout == TimeSpan.Zero)
				{
					openTimeout = factory.Endpoint.Binding.OpenTimeout;
				}

				// The key is the factory's endpoint address plus T, so all factories for the same
				// address and contract under one client share a single cached channel slot.
				var key = new EndpointIdentifier(factory.Endpoint.Address, type);

				IClientChannel channel;
				ManualResetEvent manualEvent;

				// Lookup, replacement and insertion happen under the lock, so two threads cannot
				// both create a channel for the same key; opening happens after the lock is
				// released.
				lock (LockObject)
				{
					var channels = GetChannels(clientIdentifier);

					// A factory-only entry left by GetFactory has a null Channel and goes to the
					// else branch like a missing key.
					if (channels.ContainsKey(key) && channels[key].Channel != null)
					{
						var cachedObjects = channels[key];
						channel = cachedObjects.Channel;
						var state = channel.State;
						var olderThanOneDay = cachedObjects.ChannelOderThanOneDay;

						// The Created and Opening states count as usable, so a channel that
						// another thread is still opening is shared, and the wait below holds this
						// thread until that open attempt ends.
						if (state == CommunicationState.Faulted || state == CommunicationState.Closed ||
							state == CommunicationState.Closing || forceCreateNewChannel || olderThanOneDay)
						{
							// The old channel is closed and its entry removed before the
							// replacement is created, so the new entry carries this call's factory
							// and name.
							cachedObjects.CloseChannel(TimeSpan.Zero);
							channels.Remove(key);

							channel = CreateAndAddChannel(clientIdentifier, factory, strName, key, out manualEvent);

							// A forced recreation is not logged because the caller asked for it;
							// age and bad state are logged.
							if (!forceCreateNewChannel)
							{
								if (olderThanOneDay)
								{
									Logger.DoLog("EndpointCache.GetChannel(): Recreating channel since it was older than a day for " + typeof(T).Name);
								}
								else
								{
									Logger.DoLog("EndpointCache.GetChannel(): Recreating channel since it was " + state + " for " + typeof(T).Name);
								}
							}
						}
						else
						{
							// The event is read under the lock; another thread may close it once
							// the lock is released, which the wait below tolerates.
							manualEvent = cachedObjects.Event;
							channelIsCached = true;
						}
					}
					else
					{
						// Covers a missing key and a factory-only entry alike; CreateAndAddChannel
						// overwrites either with a full entry.
						channel = CreateAndAddChannel(clientIdentifier, factory, strName, key, out manualEvent);
						Logger.DoLog("EndpointCache.GetChannel(): Creating new channel for " + typeof(T).Name);
					}
				}

				// Only the thread that created the channel opens it; every other caller waits
				// instead of opening the same channel a second time.
				if (channelIsCached)
				{
					// wait until the thread that created the channel has opened it
					try
					{
						// A closed handle is only logged here; the WaitOne below then throws
						// ObjectDisposedException, which the catch logs as well.
						if (manualEvent.SafeWaitHandle.IsClosed)
						{
							Logger.DoLog(Logger.LogLevel.Warn, "GetChannel({0}, {1}, {2}, {3}, {4}) manualEvent of channel was already closed.",
								clientIdentifier, factory, openTimeout, false, level);
						}

						// Waits at most 30 seconds; on timeout or on any error from the wait, the
						// channel is still returned and may not be open.
						if (!manualEvent.WaitOne(30000))
						{
							Logger.DoLog(Logger.LogLevel.Warn, "GetChannel({0}, {1}, {2}, {3}, {4}) wait timed out without getting an open channel",
								clientIdentifier, factory, openTimeout, false, level);
						}
					}
					catch (Exception ex)
					{
						Logger.DoLog(Logger.LogLevel.Warn,
							"GetChannel({0}, {1}, {2}, {3}, {4}) got exception when calling WaitOne(30000) on manualEvent: {5}",
							clientIdentifier, factory, openTimeout, false, level, ex);
					}
				}
				else
				{
					// Opens with up to two attempts; the event is set whether or not the open
					// succeeds, releasing any waiting threads.
					OpenChannel(channel, openTimeout, manualEvent);
				}

				// Proxies from ChannelFactory<T>.CreateChannel implement both T and
				// IClientChannel, so the cast back to T succeeds.
				return (T)channel;
			}
			catch (Exception ex)
			{
				// The failure is logged at the caller's level and rethrown unchanged; the null
				// check keeps the logging from failing on a null factory.
				if (factory != null && factory.Endpoint.Address != null)
				{
					Logger.DoLog(level, "EndpointCache:GetChannel({0}): Got exception! : {1}", factory.Endpoint.Address, ex);
				}
				else
				{
					Logger.DoLog("EndpointCache:GetChannel(): Got exception!", level, ex);
				}

				throw;
			}
		}

		public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel,
									  Logger.LogLevel level)
		{
			// An empty configuration name is recorded on any entry that this call creates.
			return GetChannel<T>(clientIdentifier, "", factory, openTimeout, forceCreateNewChannel, level);
		}

		/// <summary>
		/// The Obsolete forms bind to the shared default client identifier "".
		/// </summary>
		[Obsolete]
		public static T GetChannel<T>(ChannelFactory<T> factory, Logger.LogLevel level = Logger.LogLevel.Warn)
		{
			return GetChannel<T>("", factory, TimeSpan.Zero, false, level);
		}

		[Obsolete]
		public static T GetChannel<T>(ChannelFactory<T> factory, TimeSpan openTimeout, Logger.LogLevel level)
		{
			return GetChannel<T>("", factory, openTimeout, false, level);
		}

		[Obsolete]
		public static T GetChannel<T>(ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel, Logger.LogLevel level)
		{
			return GetChannel<T>("", factory, openTimeout, forceCreateNewChannel, level);
		}

		/// <summary>
		/// Builds or reuses a factory for the address text with 30-second open and close timeouts,
		/// unlimited receive, 10-minute send and reliable set, then returns a channel opened with
		/// the binding's OpenTimeout.
		/// </summary>
		public static T GetChannel<T>(string clientIdentifier, string strEpa, Logger.LogLevel level = Logger.LogLevel.Warn)
		{
			// Null and empty are both rejected with ArgumentNullException before any cache work.
			if (string.IsNullOrEmpty(strEpa))
			{
				throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
			}

			return GetChannel<T>(clientIdentifier,
				GetFactory<T>(clientIdentifier, strEpa, TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30), TimeSpan.MaxValue,
					TimeSpan.FromMinutes(10), true), level);
		}

		/// <summary>
		/// Caller-chosen factory timeouts; openTimeout also bounds opening the channel. The
		/// endpoint-based retry helpers come here with forceCreateNewChannel true.
		/// </summary>
		public static T GetChannel<T>(string clientIdentifier, string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout,
									  TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable, bool forceCreateNewChannel = false)
		{
			if (string.IsNullOrEmpty(strEpa))
			{
				throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
			}

			// A cached factory for the address is reused even if it was built with other timeouts,
			// as long as IsChannelInUsableState accepts it.
			return GetChannel<T>(clientIdentifier,
				GetFactory<T>(clientIdentifier, strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable),
				openTimeout, forceCreateNewChannel);
		}

		/// <summary>
		/// The factory comes from the endpoint configuration named strName, aimed at epa, and is
		/// stored under the default client ""; the binding's OpenTimeout applies.
		/// </summary>
		public static T GetChannel<T>(string strName, EndpointAddress epa, Logger.LogLevel level = Logger.LogLevel.Warn)
		{
			if (epa == null)
			{
				throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
			}

			return GetChannel<T>("", strName, GetFactory<T>("", strName, epa), TimeSpan.Zero, false, level);
		}

		/// <summary>
		/// Same as the previous form but with an explicit open timeout and the option to force a
		/// new channel.
		/// </summary>
		public static T GetChannel<T>(string strName, EndpointAddress epa, TimeSpan openTimeout, Logger.LogLevel level,
									  bool forceCreateNewChannel)
		{
			if (epa == null)
			{
				throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
			}

			return GetChannel<T>("", strName, GetFactory<T>("", strName, epa), openTimeout, forceCreateNewChannel, level);
		}

		/// <summary>
		/// Obsolete: default client, with the same factory settings as the client-aware
		/// address-text form.
		/// </summary>
		[Obsolete]
		public static T GetChannel<T>(string strEpa, Logger.LogLevel level = Logger.LogLevel.Warn)
		{
			if (string.IsNullOrEmpty(strEpa))
			{
				throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
			}

			return GetChannel<T>(
				GetFactory<T>("", strEpa, TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30), TimeSpan.MaxValue,
					TimeSpan.FromMinutes(10), true), level);
		}

		/// <summary>
		/// Obsolete: default client with caller-chosen factory timeouts; the channel opens with the
		/// binding's OpenTimeout.
		/// </summary>
		[Obsolete]
		public static T GetChannel<T>(string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout,
									  TimeSpan sendTimeout, bool reliable)
		{
			if (string.IsNullOrEmpty(strEpa))
			{
				throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
			}

			return GetChannel<T>(GetFactory<T>("", strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable),
				Logger.LogLevel.Warn);
		}

		[Obsolete]
		public static T GetChannel<T>(string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout,
									  TimeSpan sendTimeout, bool reliable, bool forceCreateNewChannel)
		{
			// Obsolete: forwards to the client-aware form with the default client "".
			return GetChannel<T>("", strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, forceCreateNewChannel);
		}

		/// <summary>
		/// Obsolete: configuration-name form under the default client with an explicit open
		/// timeout.
		/// </summary>
		[Obsolete]
		public static T GetChannel<T>(string strName, EndpointAddress epa, TimeSpan openTimeout)
		{
			if (epa == null)
			{
				throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
			}

			return GetChannel<T>("", strName, GetFactory<T>("", strName, epa), openTimeout, false, Logger.LogLevel.Warn);
		}

		/// <summary>
		/// Obsolete: as the previous form, with a chosen log level.
		/// </summary>
		[Obsolete]
		public static T GetChannel<T>(string strName, EndpointAddress epa, TimeSpan openTimeout, Logger.LogLevel level)
		{
			if (epa == null)
			{
				throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
			}

			return GetChannel<T>("", strName, GetFactory<T>("", strName, epa), openTimeout, false, level);
		}

		public static void ReleaseAllChannels(string clientIdentifier)
		{
			// A zero close timeout, which CloseChannel turns into TimeSpan.MinValue.
			ReleaseAllChannels(clientIdentifier, TimeSpan.Zero);
		}

		/// <summary>
		/// Closes and forgets all cached channels of the given client.
		/// </summary>
		public static void ReleaseAllChannels(string clientIdentifier, TimeSpan closeTimeout)
		{
			// Under the lock, closes every channel of this client and then drops the client's
			// whole map, factory references included; an unknown identifier does nothing. Errors
			// are logged at Error and rethrown.
			try
			{
				Logger.DoLog(Logger.LogLevel.Info, "EndpointCache:ReleaseAllChannels({0}, {1})", clientIdentifier, closeTimeout);

				lock (LockObject)
				{
					if (DictChannels.ContainsKey(clientIdentifier))
					{
						// Closing inside the loop is allowed because CloseChannel changes the
						// entries, not the dictionary being enumerated.
						foreach (var endpoint in DictChannels[clientIdentifier])
						{
							endpoint.Value.CloseChannel(closeTimeout);
						}

						// Removing the client means a later GetChannels call starts it again with
						// an empty map.
						DictChannels.Remove(clientIdentifier);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("EndpointCache:ReleaseAllChannels(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public static void ReleaseAllChannels()
		{
			// A zero close timeout, which CloseChannel turns into TimeSpan.MinValue.
			ReleaseAllChannels(TimeSpan.Zero);
		}

		/// <summary>
		/// Closes and forgets all cached channels of all clients.
		/// </summary>
		public static void ReleaseAllChannels(TimeSpan closeTimeout)
		{
			// Under the lock, closes every cached channel of every client and then empties
			// DictChannels; errors are logged and rethrown.
			try
			{
				Logger.DoLog(Logger.LogLevel.Info, "EndpointCache:ReleaseAllChannels({0})", closeTimeout);

				lock (LockObject)
				{
					foreach (var client in DictChannels)
					{
						foreach (var endpoint in client.Value)
						{
							endpoint.Value.CloseChannel(closeTimeout);
						}
					}

					// Clearing after both loops avoids modifying DictChannels while it is being
					// enumerated.
					DictChannels.Clear();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("EndpointCache:ReleaseAllChannels(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Removal by address under the default client: with useType false the bool placeholder is
		/// ignored, and every contract registered for the address is removed.
		/// </summary>
		public static void RemoveEndpoints(EndpointAddress address)
		{
			RemoveEndpoints("", address, typeof(bool), false);
		}

		/// <summary>
		/// Default client; with useType set, only the entry for the given contract type is removed.
		/// </summary>
		public static void RemoveEndpoints(EndpointAddress address, Type type, bool useType)
		{
			RemoveEndpoints("", address, type, useType);
		}

		public static void RemoveEndpoints(string clientIdenitifier, EndpointAddress address, Type type, bool useType)
		{
			// Closes matching channels and removes their entries for the given client.
			RemoveEndpointChannelsAndFactories(clientIdenitifier, address, type, useType);
		}
        
        /// <summary>
        /// Called by GetFactory with LockObject held. A missing key gets a factory-only entry; an
        /// entry holding this same factory is left alone; otherwise the entry's channel is closed,
        /// the old factory aborted, and the new factory and name swapped in while the entry object
        /// stays in the map.
        /// </summary>
        private static void AddChannelFactory<T>(string clientIdentifier, ChannelFactory<T> factory, string name, EndpointIdentifier key)
		{
			var channels = GetChannels(clientIdentifier);
			CachedObjects cachedObjects;
			if (!channels.TryGetValue(key, out cachedObjects))
			{
				// Factory-only entry: GetChannel later sees its null Channel and creates one.
				channels[key] = new CachedObjects(factory, name);
				return;
			}

			// avoid unnecessary logging when the same ChannelFactory is assigned to the cached channel again
			if (factory == cachedObjects.ChannelFactory)
				return;

			// The channel of the old factory is closed and the old factory released.
			cachedObjects.CloseChannel(TimeSpan.Zero);
			// Abort releases the old factory at once without a graceful close; the null check
			// covers an entry that never had a factory.
			cachedObjects.ChannelFactory?.Abort();
			cachedObjects.ChannelFactory = factory;
			cachedObjects.Name = name;
			Logger.DoLog("Updating existing CachedObjects: {0} for EndpointIdentifier {1}", cachedObjects, key);
		}

		/// <summary>
		/// Callers hold LockObject. Creates and stores an empty per-client map on first use, so the
		/// result is not null and an unknown identifier becomes a new, empty client.
		/// </summary>
		private static Dictionary<EndpointIdentifier, CachedObjects> GetChannels(string clientIdentifier)
		{
			Dictionary<EndpointIdentifier, CachedObjects> channels;
			if (!DictChannels.TryGetValue(clientIdentifier, out channels))
			{
				channels = new Dictionary<EndpointIdentifier, CachedObjects>();
				DictChannels[clientIdentifier] = channels;
			}

			return channels;
		}

        private static void CheckMethodType(MethodInfo mi, Type interfaceType)
		{
		}

        /// <summary>
        /// Called with LockObject held. Creates an unopened channel and an unsignalled event and
        /// stores them in a fresh entry under key, replacing what was there; a channel still on the
        /// old entry is closed first. The caller must open the returned channel through
        /// OpenChannel, which sets the event for waiting threads.
        /// </summary>
        private static IClientChannel CreateAndAddChannel<T>(string clientIdentifier, ChannelFactory<T> factory, string name, EndpointIdentifier key, 
															 out ManualResetEvent mEvent)
		{
            var channel = (IClientChannel)factory.CreateChannel();

			// Starts unsignalled so threads that find this channel in the cache block until
			// OpenChannel sets it.
			mEvent = new ManualResetEvent(false);

			var dictEndpoints = GetChannels(clientIdentifier); //return value is reference
			CachedObjects cachedObjects;
			if (dictEndpoints.TryGetValue(key, out cachedObjects))
			{
				// A channel still on the old entry is closed so that it is not left open once the
				// entry is replaced.
				if (cachedObjects.Channel != null)
				{
					cachedObjects.CloseChannel(TimeSpan.MinValue);
				}
				else
				{
					cachedObjects.AssignChannel(channel, mEvent);
				}
			}

			// A new entry is stored even when one existed, so its creation time, event and name
			// belong to this channel.
			dictEndpoints[key] = new CachedObjects(factory, channel, mEvent, name);

			return channel;
		}
	    
		/// <summary>
		/// Force create a new channel on any previously created type.
		/// </summary>
		private static T ForceCreateChannel<T>(string clientIdentifier, ChannelFactory<T> factory, Logger.LogLevel level)
		{
			// Builds a new channel for the factory's address and T in every case, closing and
			// removing any cached one first, then opens it with the binding's OpenTimeout outside
			// the lock. The entry records an empty name. Errors are logged at the given level and
			// rethrown.
			try
			{
				var type = typeof(T);
				var key = new EndpointIdentifier(factory.Endpoint.Address, type);
				
				IClientChannel channel;
				ManualResetEvent manualEvent;

				lock (LockObject)
				{
					var channels = GetChannels(clientIdentifier);

                    // this time we know this channel instance is faulted and we need to re-create it
					CachedObjects cachedObjects;
					if (channels.TryGetValue(key, out cachedObjects) && cachedObjects.Channel != null)
					{
						cachedObjects.CloseChannel(TimeSpan.Zero);
						channels.Remove(key);

						Logger.DoLog("EndpointCache.CreateChannel(): RE-creating new channel for " + typeof(T).Name);
					}
					else
					{
						Logger.DoLog("EndpointCache.CreateChannel(): Creating new channel for " + typeof(T).Name);
					}

					// The new channel and its unsignalled event go into the cache before the open,
					// so concurrent GetChannel callers wait on this open.
					channel = CreateAndAddChannel(clientIdentifier, factory, "", key, out manualEvent);
				}

                // Opening outside the lock keeps other keys usable during a slow open; waiters on
                // this key are released through the event.
                OpenChannel(channel, factory.Endpoint.Binding.OpenTimeout, manualEvent);

				return (T)channel;
			}
			catch (Exception ex)
			{
				if (factory != null && factory.Endpoint.Address != null)
				{
					Logger.DoLog(level, "EndpointCache:CreateChannel({0}): Got exception! : {1}", factory.Endpoint.Address, ex);
				}
				else
				{
					Logger.DoLog("EndpointCache:CreateChannel(): Got exception!", level, ex);
				}

				throw;
			}
		}

        /// <summary>
        /// Under the lock, returns the cached factory for epa and T when it was built from the same
        /// configuration name and IsChannelInUsableState accepts it. A factory in a bad state has
        /// its entry closed and removed; a name mismatch leaves the entry for AddChannelFactory to
        /// update. Otherwise a new factory is built from the configuration name and registered.
        /// </summary>
        private static ChannelFactory<T> GetFactory<T>(string clientIdentifier, string strName, EndpointAddress epa)
        {
            try
            {
                // Monitor locks are re-entrant, so the nested lock in RemoveDictChannelsEntry
                // succeeds on this thread; Exit in the finally releases the lock on every path.
                Monitor.Enter(LockObject);
                try
                {
                    if (epa == null)
                    {
                        throw new ArgumentNullException("epa",
                                                        "Can't get a Channel for communicating to client because EndpointAddress is invalid");
                    }

                    var channels = GetChannels(clientIdentifier);

                    var key = new EndpointIdentifier(epa, typeof(T));

                    CachedObjects cachedObjects;
                    if (channels.TryGetValue(key, out cachedObjects) && cachedObjects.Name == strName)
                    {
                        // IsChannelInUsableState from EndpointHelper decides whether the cached
                        // factory can be handed out again.
                        if (IsChannelInUsableState(cachedObjects.ChannelFactory))
                        {
                            Logger.DoLog("EndpointCache.GetFactory(): returning existing ChannelFactory for <" + strName +
                                         "> with epa: " + epa);
                            return (ChannelFactory<T>)(cachedObjects.ChannelFactory);
                        }

                        Logger.DoLog(
                            "EndpointCache.GetFactory(): removing because it is in a bad state <" + cachedObjects.ChannelFactory.State +
                            " for ChannelFactory for <" + strName + "> with epa: " + epa,
                            Logger.LogLevel.Warn);
                        // The entry is looked up again from the address text and is closed and
                        // removed before a new factory is made.
                        RemoveDictChannelsEntry<T>(clientIdentifier, epa.ToString());
                    }

                    // This constructor reads binding and behaviours from the endpoint
                    // configuration named strName and aims them at epa.
                    var newFactory = new ChannelFactory<T>(strName, epa);
                    AddChannelFactory(clientIdentifier, newFactory, strName, key);

                    Logger.DoLog(
                        "EndpointCache.GetFactory(): Creating new ChannelFactory for " + strName + " with epa: " + epa);

                    return newFactory;
                }
                finally
                {
                    Monitor.Exit(LockObject);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointCache:GetFactory(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
	    
		/// <summary>
		/// Address-text form: the key is built from a new EndpointAddress over epa. The cached
		/// factory is reused whenever IsChannelInUsableState accepts it, whatever timeouts are
		/// asked for; otherwise a factory from GetChannelFactoryInternal with these timeouts and
		/// the reliable flag is registered under an empty name.
		/// </summary>
		private static ChannelFactory<T> GetFactory<T>(string clientIdentifier, string epa, TimeSpan openTimeout, TimeSpan closeTimeout,
													TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable)
		{
			try
			{
				Monitor.Enter(LockObject);
				try
				{
					if (epa == null)
					{
						throw new ArgumentNullException("epa",
							"Can't get a Channel for communicating to client because EndpointAddress is invalid");
					}
				

					var channels = GetChannels(clientIdentifier);

					// new EndpointAddress throws UriFormatException on text that is not a valid
					// URI; the outer catch logs it at Error and rethrows it.
					var key = new EndpointIdentifier(new EndpointAddress(epa), typeof(T));

					CachedObjects cachedObjects;
					if (channels.TryGetValue(key, out cachedObjects))
					{
						if (IsChannelInUsableState(cachedObjects.ChannelFactory))
						{
							Logger.DoLog("EndpointCache.GetFactory(): returning existing ChannelFactory with epa: " + epa);
							return (ChannelFactory<T>) (channels[key].ChannelFactory);
						}

						Logger.DoLog(
							"EndpointCache.GetFactory(): removing because it is in a bad state <" + cachedObjects.ChannelFactory.State +
							" for ChannelFactory with epa: " + epa,
							Logger.LogLevel.Warn);
						RemoveDictChannelsEntry<T>(clientIdentifier, epa);
					}

					// The new factory's settings come from
					// EndpointHelper.GetChannelFactoryInternal with the caller's timeouts and
					// reliable flag.
					var newFactory = GetChannelFactoryInternal<T>("", epa, reliable, closeTimeout, openTimeout, receiveTimeout, sendTimeout);
					AddChannelFactory(clientIdentifier, newFactory, "", key);

					Logger.DoLog("EndpointCache.GetFactory(): Creating new ChannelFactory with epa: " + epa);
					return newFactory;
				}
				finally
				{
					Monitor.Exit(LockObject);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("EndpointCache:GetFactory(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Opens the channel and retries once, only after a TimeoutException on a channel that has
		/// not faulted, with the timeout doubled, for example 10 seconds and then 20. Other
		/// exceptions end the open at once. In every case the finally sets channelOpenedEvent so
		/// that threads waiting in GetChannel are released, even when the open failed.
		/// </summary>
		private static void OpenChannel(IClientChannel clientChannel, TimeSpan openTimeout, ManualResetEvent channelOpenedEvent)
		{
			try
			{
                int i = 0;
                const int maxTries = 2;
                while (i <= maxTries - 1)    //watch out here for "off-by-one" errors: COUNT UP() to maxTries-1, not maxTries!!
                {
                    try
                    {
                        // Zero selects the parameterless Open, which uses the channel's own
                        // default open timeout; doubling zero keeps it zero on the retry.
                        if (openTimeout == TimeSpan.Zero)
                        {
                            clientChannel.Open();
                        }
                        else
                        {
                            clientChannel.Open(openTimeout);
                        }

                        // i is 1 only on the second attempt, so success after a timeout is logged.
                        if (i == 1)
                        {
                            Logger.DoLog("OpenChannel succeeded now after retry");
                        }
                        return;
                    }
                    //catch exception on receiving a timeout
                    catch (TimeoutException ex)
                    {
                        if (i == 0)
                            Logger.DoLog("OpenChannel got TimeoutException, trying once more : " + ex);
                        // Doubling a very large value such as TimeSpan.MaxValue throws
                        // OverflowException; the catch keeps the old value and the retry still
                        // runs.
                        try
                        {
                            openTimeout = openTimeout.Add(openTimeout);    //increase timeout value for next attempt via addition
                        }
                        catch (Exception)  //ignore exception if we overflowed
                        {}
                        i++;    //keep track of number of retries
                        // Stops after the second timeout, or at once if the channel faulted,
                        // because a faulted channel cannot be opened again; the bare throw keeps
                        // the original TimeoutException.
                        if (i > 1 || (clientChannel.State == CommunicationState.Faulted))
                        {
                            throw;
                        }
                    }
                }
			}
			finally
			{
			    try
			    {
			        // Set runs even if the open threw; a failure to set, such as on an event
			        // closed meanwhile, is only logged so that it cannot hide the open's own
			        // exception.
			        channelOpenedEvent.Set();
			    }
                catch(Exception e)
			    {
			        Logger.DoLog(Logger.LogLevel.Warn, "Got exception when trying to call Set on channelOpenedEvent: {0}", e);
			    }
			}
		}

	    /// <summary>
	    /// Closes and removes the entry for epa and T under the client, taking the lock again since
	    /// Monitor locks are re-entrant. The indexers throw KeyNotFoundException if the client map
	    /// or the key is absent.
	    /// </summary>
	    private static void RemoveDictChannelsEntry<T>(string clientIdentifier, string epa)
		{
			var key = new EndpointIdentifier(new EndpointAddress(epa), typeof(T));

			lock (LockObject)
            {
                var channels = DictChannels[clientIdentifier];

                var tempCachedObj = channels[key];
                tempCachedObj.CloseChannel(TimeSpan.Zero);
                channels.Remove(key);
			}
		}

	    /// <summary>
	    /// Under the lock, selects the client's entries whose address text equals address ignoring
	    /// case and, when useType is set, whose interface type is exactly interfaceType. Their
	    /// channels are closed, then the entries are removed. An unknown client returns quietly.
	    /// </summary>
	    private static void RemoveEndpointChannelsAndFactories(string clientIdentifier, EndpointAddress address, Type interfaceType, bool useType)
		{
			try
			{
				lock (LockObject)
				{
					if (!DictChannels.ContainsKey(clientIdentifier))
						return;

					var channels = DictChannels[clientIdentifier];

					// Keys are collected first because removing from a Dictionary while
					// enumerating it throws InvalidOperationException.
					var channelsToRemove = new List<EndpointIdentifier>();

					foreach (var endpoint in channels)
					{
						if (endpoint.Key.EndpointAddress.ToString().ToLowerInvariant() ==
						    address.ToString().ToLowerInvariant())
						{
							if ((!useType) || (endpoint.Key.InterfaceType == interfaceType))
							{
								channelsToRemove.Add(endpoint.Key);
								// Closing during enumeration changes only the entry, not the
								// dictionary, so the loop can go on.
								endpoint.Value.CloseChannel(TimeSpan.Zero);
							}
						}
					}

					foreach (var endpoint in channelsToRemove)
					{
						Logger.DoLog("EndpointCache.RemoveEndpointChannels(): Removing Channel for endpoint '{0}'",
							endpoint.EndpointAddress);
						// Each matching entry is removed along with its factory reference.
						channels.Remove(endpoint);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("EndpointCache:RemoveEndpointChannels(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Delegate shapes accepted by the retry helpers; the Out and Ref forms let out and ref
		/// arguments flow through. A delegate must be bound directly to a member of the channel
		/// interface, because its MethodInfo is invoked again on a new proxy.
		/// </summary>
		public delegate R RMDelOut<R, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11>(P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7, P8 p8, P9 p9,
																				   out P10 p10, out P11 p11);
		public delegate R RMDelRef<R, P1, P2>(P1 p1, ref P2 p2);
		public delegate R RMDelRef<R, P1, P2, P3>(P1 p1, P2 p2, ref P3 p3);
		public delegate void RMDelVoid();
		public delegate void RMDelVoidOut<P1, P2, P3>(P1 p1, out P2 p2, out P3 p3);
		public delegate void RMDelVoidRef<P1, P2>(P1 p1, ref P2 p2);
		public delegate void RMDelVoidRef<P1, P2, P3>(P1 p1, P2 p2, ref P3 p3);
		public delegate void RMDelVoidRef<P1, P2, P3, P4>(P1 p1, P2 p2, P3 p3, ref P4 p4);
		public delegate void RMDelVoid<P>(P p);
		public delegate void RMDelVoid<P1, P2>(P1 p1, P2 p2);
		public delegate void RMDelVoid<P1, P2, P3>(P1 p1, P2 p2, P3 p3);
		public delegate R RMDel<R>();
		public delegate R RMDel<R, P>(P p);
		public delegate R RMDel<R, P1, P2>(P1 p1, P2 p2);
		public delegate R RMDel<R, P1, P2, P3>(P1 p1, P2 p2, P3 p3);
		public delegate R RMDel<R, P1, P2, P3, P4>(P1 p1, P2 p2, P3 p3, P4 p4);
		public delegate R RMDel<R, P1, P2, P3, P4, P5>(P1 p1, P2 p2, P3 p3, P4 p4, P5 p5);
		public delegate R RMDel<R, P1, P2, P3, P4, P5, P6>(P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6);
		public delegate R RMDel<R, P1, P2, P3, P4, P5, P6, P7>(P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7);
	}
}
