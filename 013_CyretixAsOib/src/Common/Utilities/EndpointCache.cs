/*
 * Keeps a process-wide, lock-guarded cache of WCF channel factories and client channels, grouped
 * first by a client identifier string and then by endpoint URI, contract type and optional action.
 * It also wraps service calls so that a transport failure on the first attempt is retried once on
 * a freshly created channel. The DoReliableCall family first runs the caller's delegate as is. On
 * a SocketException or a non-fault CommunicationException it gets a new channel through GetChannel
 * or ForceCreateChannel and runs the delegate's method on that channel by reflection. GetFactory
 * creates or reuses a factory and records it in the cache. GetChannel creates, reuses or replaces
 * the channel stored beside that factory and opens new channels outside the lock, while other
 * callers wait on a per-channel event that OpenChannel signals. Entries are replaced when their
 * channel is faulted, closing, closed or older than a day, and ReleaseAllChannels and
 * RemoveEndpoints close channels and drop entries.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Claims;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities {
    /// <summary>
    /// Every member is static, so all callers in the process share one cache: DictChannels, read
    /// and written only while LockObject is held.
    /// </summary>
    public class EndpointCache : EndpointHelper {
        #region Private static types

        /// <summary>
        /// Key of the inner cache dictionary, made of an endpoint address, a contract type and an
        /// action string. The action is null unless the three-argument constructor is used.
        /// </summary>
        internal class EndpointIdentifier : IEquatable<EndpointIdentifier> {
            internal readonly string              Action;
            internal readonly EndpointAddress     EndpointAddress;
            internal readonly Type                InterfaceType;

            internal EndpointIdentifier(EndpointAddress address, Type type, string action) {
                this.Action = action;
                this.EndpointAddress = address;
                this.InterfaceType = type;
            }

            /// <summary>
            /// Leaves Action null, so this key equals only keys whose Action is also null. Keys
            /// built by the action-taking GetFactory overload with a non-null action never match
            /// it.
            /// </summary>
            internal EndpointIdentifier(EndpointAddress address, Type type) {
                this.EndpointAddress = address;
                this.InterfaceType = type;
            }

            /// <summary>
            /// Uses typeof(bool) as the interface type. The address-only RemoveEndpoints overload
            /// passes the same type, together with useType false, when the contract type should not
            /// matter.
            /// </summary>
            internal EndpointIdentifier(EndpointAddress address) {
                this.EndpointAddress = address;
                this.InterfaceType = typeof(bool);
            }

            #region IEquatable<EndpointIdentifier> Members

            public override bool Equals(object obj) {
                if (ReferenceEquals(null, obj)) {
                    return false;
                }
                if (ReferenceEquals(this, obj)) {
                    return true;
                }
                // Compares the exact runtime type, so an instance of a derived class is never
                // equal to an EndpointIdentifier, even with identical fields.
                if (obj.GetType() != typeof(EndpointIdentifier)) {
                    return false;
                }
                return Equals((EndpointIdentifier)obj);
            }

            public bool Equals(EndpointIdentifier other) {
                if (ReferenceEquals(null, other)) {
                    return false;
                }
                if (ReferenceEquals(this, other)) {
                    return true;
                }
                return other.EndpointAddress.Uri.ToString().ToLowerInvariant() == this.EndpointAddress.Uri.ToString().ToLowerInvariant() && other.InterfaceType == this.InterfaceType && other.Action == this.Action;
            }

            public override int GetHashCode() {
                // Unchecked lets the multiplications wrap around instead of throwing
                // OverflowException when the project is compiled with overflow checking on.
                unchecked {
                    // Starts from the Action hash, or 0 for null. That value is multiplied by 397
                    // twice and XORed with the address hash times 397, and the result is XORed
                    // with the contract type's hash, each null part contributing 0.
                    int result = (this.Action != null ? this.Action.GetHashCode() : 0);
                    result = (result*397)*397 ^ (this.EndpointAddress != null ? this.EndpointAddress.GetHashCode() : 0)*397;
                    result = result ^ (this.InterfaceType != null ? this.InterfaceType.GetHashCode() : 0);
                    return result;
                }
            }

            /// <summary>
            /// Uses the static object.Equals, which returns true for two nulls and false when only
            /// one side is null, and otherwise calls the Equals override above. Comparing keys with
            /// == therefore never throws on null.
            /// </summary>
            public static bool operator ==(EndpointIdentifier left, EndpointIdentifier right) {
                return Equals(left, right);
            }

            public static bool operator !=(EndpointIdentifier left, EndpointIdentifier right) {
                return !Equals(left, right);
            }

            /// <summary>
            /// Text for log messages only. Any exception while formatting is swallowed and whatever
            /// was appended so far is returned. For example, a null EndpointAddress makes .Uri
            /// throw, and the result is then an empty string.
            /// </summary>
            public override string ToString() {
                StringBuilder sb = new StringBuilder();
                try {
                    sb.AppendFormatSafe("EndpointAddress: '{0}', ", this.EndpointAddress.Uri);
                    sb.AppendFormatSafe("InterfaceType: '{0}'", this.InterfaceType);
                    if (!string.IsNullOrEmpty(this.Action)) {
                        sb.AppendFormatSafe("Action: '{0}'", this.Action);
                    }
                } catch {}
                return sb.ToString();
            }

            #endregion
        }


        /// <summary>
        /// One cache entry: the factory for an endpoint and contract, at most one client channel
        /// made from it, and the event that tells waiting threads the channel's open attempt has
        /// ended. It also keeps the configuration name the factory was built from.
        /// </summary>
        internal class CachedObjects {
            internal   IChannelFactory      ChannelFactory;
            /// <summary>
            /// Created unsignalled together with the channel and set by OpenChannel when the open
            /// attempt ends, whether it succeeds or fails. GetChannel callers that reuse the
            /// channel block on it for up to 30 seconds.
            /// </summary>
            internal   ManualResetEvent     Event;
            /// <summary>
            /// Configuration name the factory was built from. It is empty for factories built from
            /// a URI string. The name-based GetFactory paths reuse an entry only when this matches
            /// their strName.
            /// </summary>
            internal   string               Name;

            /// <summary>
            /// Local time at which the current channel was stored. It is DateTime.MinValue on
            /// factory-only entries and after CloseChannel.
            /// </summary>
            private DateTime            _channelCreatedAt;
            private IClientChannel      _channel;

            /// <summary>
            /// Full entry as built by CreateAndAddChannel. The timestamp starts at DateTime.Now,
            /// which starts the 24-hour age limit.
            /// </summary>
            internal CachedObjects(IChannelFactory factory, IClientChannel channel, ManualResetEvent manualReset, string name) {
                this.ChannelFactory = factory;
                this._channel = channel;
                this.Event = manualReset;
                this.Name = name;
                this._channelCreatedAt = DateTime.Now;
            }

            /// <summary>
            /// Factory-only entry as registered by AddChannelFactory. Channel and Event stay null
            /// here, and GetChannel treats such an entry like a missing one and replaces it with a
            /// full entry.
            /// </summary>
            internal CachedObjects(IChannelFactory factory, string name) {
                this.ChannelFactory = factory;
                this.Name = name;
            }

            internal IClientChannel Channel { get { return this._channel; } }

            /// <summary>
            /// True once more than 24 hours of local wall-clock time have passed since the channel
            /// was stored. For example, a channel stored Monday 08:00 reads true from Tuesday
            /// 08:00:01 on. GetChannel reads this only for entries that have a channel.
            /// </summary>
            internal bool ChannelOderThanOneDay {
                get{ return DateTime.Now - this._channelCreatedAt > TimeSpan.FromDays(1.0); }
            }

            /// <summary>
            /// Changes nothing unless both the channel and the event are non-null. The existing
            /// channel, event and timestamp are then left as they were.
            /// </summary>
            internal void AssignChannel(IClientChannel channel, ManualResetEvent manualReset) {
                if (null != channel && null != manualReset) {
                    this._channel = channel;
                    this._channelCreatedAt = DateTime.Now;
                    this.Event = manualReset;
                }
            }

            /// <summary>
            /// Hands the channel to EndpointHelper.CloseCommunicationObject with the given timeout,
            /// then disposes the event and clears the channel, event and timestamp. The factory
            /// stays in the entry, so the entry can later receive a new channel.
            /// </summary>
            internal void CloseChannel(TimeSpan closeTimeout) {
                EndpointHelper.CloseCommunicationObject(this._channel, closeTimeout);
                // Null-conditional because factory-only entries never had an event.
                this.Event?.Close();
                this.Event = null;
                this._channel = null;
                this._channelCreatedAt = DateTime.MinValue;
            }

            /// <summary>
            /// Text for log messages only. Formatting errors are swallowed, and the channel state
            /// prints empty when there is no channel.
            /// </summary>
            public override string ToString() {
                StringBuilder sb = new StringBuilder();
                try {
                    sb.AppendFormatSafe("Name: '{0}', ",                    this.Name);
                    sb.AppendFormatSafe("#Channel created at: '{0}', ",     this._channelCreatedAt);
                    sb.AppendFormatSafe("#ChannelFactory state: '{0}', ",   this.ChannelFactory.State);
                    sb.AppendFormatSafe("#Channel state: '{0}'",            this.Channel?.State);
                } catch {}
                return sb.ToString();
            }
        }

        #endregion



        /// <summary>
        /// Delegate shapes for the wrapped calls. On retry the delegate's Method is invoked by
        /// reflection on a new channel of contract type T with the same argument values, so the
        /// method must be one that a T channel can execute.
        /// </summary>
        public delegate R RMDel<R>();
        public delegate R RMDel<R, P>(P p);
        public delegate R RMDel<R, P1, P2>(P1 p1, P2 p2);
        public delegate R RMDel<R, P1, P2, P3>(P1 p1, P2 p2, P3 p3);
        public delegate R RMDel<R, P1, P2, P3, P4>(P1 p1, P2 p2, P3 p3, P4 p4);
        public delegate R RMDel<R, P1, P2, P3, P4, P5>(P1 p1, P2 p2, P3 p3, P4 p4, P5 p5);
        public delegate R RMDel<R, P1, P2, P3, P4, P5, P6>(P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6);
        public delegate R RMDel<R, P1, P2, P3, P4, P5, P6, P7>(P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7);
        /// <summary>
        /// Nine input parameters and two out parameters. The retry path reads the out values back
        /// from the reflection argument array at indexes 9 and 10.
        /// </summary>
        public delegate R RMDelOut<R, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11>(P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7, P8 p8, P9 p9, out P10 p10, out P11 p11);
        /// <summary>
        /// Ref variants. After a reflected retry, the updated ref value is copied back from the
        /// argument array into the caller's variable.
        /// </summary>
        public delegate R RMDelRef<R, P1, P2>(P1 p1, ref P2 p2);
        public delegate R RMDelRef<R, P1, P2, P3>(P1 p1, P2 p2, ref P3 p3);
        /// <summary>
        /// Void variants, used by the DoReliableCallVoid methods, which leave their retry loop with
        /// break instead of return.
        /// </summary>
        public delegate void RMDelVoid();
        public delegate void RMDelVoidOut<P1, P2, P3>(P1 p1, out P2 p2, out P3 p3);
        public delegate void RMDelVoidRef<P1, P2>(P1 p1, ref P2 p2);
        public delegate void RMDelVoidRef<P1, P2, P3>(P1 p1, P2 p2, ref P3 p3);
        public delegate void RMDelVoidRef<P1, P2, P3, P4>(P1 p1, P2 p2, P3 p3, ref P4 p4);
        public delegate void RMDelVoid<P>(P p);
        public delegate void RMDelVoid<P1, P2>(P1 p1, P2 p2);
        public delegate void RMDelVoid<P1, P2, P3>(P1 p1, P2 p2, P3 p3);

        /// <summary>
        /// Guards DictChannels, every inner dictionary and the entries in them. Monitor locks are
        /// reentrant, so a method holding it can call another that locks it again, as GetFactory
        /// does through RemoveDictChannelsEntry.
        /// </summary>
        private static readonly object LockObject = new object();

        /// <summary>
        /// Outer key is the client identifier, with "" as the group used by the overloads that take
        /// none. Inner key is the endpoint/contract/action identifier. Neither level is thread-safe
        /// on its own, which is why all access goes through LockObject.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<EndpointIdentifier, CachedObjects>> DictChannels = new Dictionary<string, Dictionary<EndpointIdentifier, CachedObjects>>();

        #region Public static methods

        // DoReliableCall<R, T>() simplifies the coding process involved
        // in requesting services over a WCF channel.
        //
        // R: Template type which will be used for returning result data
        //     of the desired method call.
        // T: Template type which will be used to return a channel object
        //     that communicates with the endpoint specified in 'endpoint'.
        //     'endpoint' is a URI of the format http:// or net.tcp:// - an
        //     endpoint reference that points to a WCF service.
        //
        //     Null return_type can be specified by using 'bool'

        public static R DoReliableCall<R, T>(string endpoint, RMDel<R> method, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            // Uses the empty client identifier, so a channel created on retry is cached in the
            // shared "" group.
            return DoReliableCall<R, T>("", endpoint, method, openTimeout, sendTimeout);
        }

        /// <summary>
        /// Both timeouts are null here, so the retry path uses 10 seconds to open and 1 minute to
        /// send.
        /// </summary>
        public static R DoReliableCall<R, T>(string endpoint, RMDel<R> method) {
            return DoReliableCall<R, T>("", endpoint, method);
        }

        /// <summary>
        /// Null timeouts, so the retry defaults of 10 seconds open and 1 minute send apply.
        /// </summary>
        public static R DoReliableCall<R, T>(string clientIdentifier, string endpoint, RMDel<R> method) {
            return DoReliableCall<R, T>(clientIdentifier, endpoint, method, null, null);
        }

        /// <summary>
        /// Security is off for the factory built on retry, unless that factory is already cached.
        /// </summary>
        public static R DoReliableCall<R, T>(string clientIdentifier, string endpoint, RMDel<R> method, TimeSpan? openTimeout, TimeSpan? sendTimeout) {
            return DoReliableCall<R, T>( clientIdentifier, endpoint, method, openTimeout, sendTimeout, false);
        }

        public static R DoReliableCall<R, T>(string clientIdentifier, string endpoint, RMDel<R> method, TimeSpan? openTimeout, TimeSpan? sendTimeout, bool securityEnabled) {
            // 0 marks the first attempt and 1 the single retry. No path increments it past 1, so
            // at most two calls are made.
            int retryLoop = 0;
            while (true) {
                try {
                    // The first attempt calls the delegate on its own target and does no cache
                    // work, so a call that succeeds costs nothing extra.
                    if (retryLoop == 0) {
                        return method(); // allow to use functions without a kind of near endpoint
                    } else {
                        // The defaults are filled in only on the retry path and are written back
                        // into the parameters.
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        // The arguments are: close timeout 10 s, receive timeout unlimited,
                        // reliable session off, and forceCreateNewChannel true. The cached channel
                        // for this endpoint and contract is therefore closed and replaced even if
                        // it looks healthy.
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true, securityEnabled);
                        // Runs the delegate's MethodInfo on the new channel instead of on the
                        // delegate's original target. Any exception thrown by the call arrives
                        // wrapped in TargetInvocationException, which the catch below unwraps.
                        return (R)method.Method.Invoke(client, null);
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    // Unwraps reflection's wrapper so that the retry test and the rethrow see the
                    // exception the service call actually raised.
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    // Connection-level failures trigger the retry, for example
                    // EndpointNotFoundException or CommunicationObjectFaultedException, which
                    // derive from CommunicationException. FaultException also derives from it but
                    // carries a fault returned by the service, so it is rethrown.
                    // System.TimeoutException is not a CommunicationException and is never
                    // retried.
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    // Reached for a non-retryable exception on the first attempt and for any
                    // exception on the retry. The unwrapped exception goes to the caller.
                    throw e;
                }
            }
        }

        /// <summary>
        /// One-argument form using the "" client group. Null timeouts fall back to 10 seconds open
        /// and 1 minute send on retry.
        /// </summary>
        public static R DoReliableCall<R, T, P>(string endpoint, RMDel<R, P> method, P p1,
                                                TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            return DoReliableCall<R, T, P>("", endpoint, method, p1, openTimeout, sendTimeout);
        }

        /// <summary>
        /// Forwards with explicit null timeouts and security off.
        /// </summary>
        public static R DoReliableCall<R, T, P>(string endpoint, RMDel<R, P> method, P p1) {
            return DoReliableCall<R, T, P>("", endpoint, method, p1, null, null);
        }

        /// <summary>
        /// Takes a client group and a security flag but no timeouts, so the retry defaults apply.
        /// </summary>
        public static R DoReliableCall<R, T, P>(string clientIdentifier, string endpoint, RMDel<R, P> method, P p1, bool securityEnabled) {
            return DoReliableCall<R, T, P>(clientIdentifier, endpoint, method, p1, null, null, securityEnabled);
        }

        /// <summary>
        /// Same first-call, single-retry flow as the parameterless version, with one argument. On
        /// retry the argument is boxed into a one-element array for the reflected call.
        /// </summary>
        public static R DoReliableCall<R, T, P>(string clientIdentifier, string endpoint, RMDel<R, P> method, P p1,
                                                TimeSpan? openTimeout, TimeSpan? sendTimeout, bool securityEnabled) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true, securityEnabled);
                        // The retry sends the same p1 value that the first attempt received.
                        return (R)method.Method.Invoke(client, new object[] { p1 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Optional-timeout form without a security flag. It forwards with security off.
        /// </summary>
        public static R DoReliableCall<R, T, P>(string clientIdentifier, string endpoint, RMDel<R, P> method, P p1,
                                                TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            return DoReliableCall<R, T, P>(clientIdentifier, endpoint, method, p1, openTimeout, sendTimeout, false);
        }

        /// <summary>
        /// Variant for a caller-supplied factory. On retry, ForceCreateChannel closes any cached
        /// channel for the factory's address and contract, creates a new one and opens it with the
        /// binding's OpenTimeout. No timeout defaults are applied here.
        /// </summary>
        public static R DoReliableCall<R, T>(string clientIdentifier, string endpoint, RMDel<R> method, ChannelFactory<T> factory) {
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = ForceCreateChannel<T>(clientIdentifier, factory, Logger.LogLevel.Warn);
                        return (R)method.Method.Invoke(client, null);
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// One-argument form of the caller-supplied-factory variant. The retry channel comes from
        /// ForceCreateChannel, and p1 is sent again through reflection.
        /// </summary>
        public static R DoReliableCall<R, T, P>(string clientIdentifier, string endpoint, RMDel<R, P> method, P p1, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = ForceCreateChannel<T>(clientIdentifier, factory, Logger.LogLevel.Warn);
                        return (R)method.Method.Invoke(client, new object[] { p1 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Two-argument form. Its retry GetChannel call takes the eight-argument overload, so
        /// security is off for a newly built factory.
        /// </summary>
        public static R DoReliableCall<R, T, P1, P2>(string clientIdentifier, string endpoint, RMDel<R, P1, P2> method, P1 p1, P2 p2,
                                                     TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        // Reliable session off and forceCreateNewChannel true, so the retry always
                        // gets a newly created channel.
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        return (R)method.Method.Invoke(client, new object[] { p1, p2 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Three-argument form with the same retry flow. The retry uses default timeouts when none
        /// are given and security is off.
        /// </summary>
        public static R DoReliableCall<R, T, P1, P2, P3>(string clientIdentifier, string endpoint, RMDel<R, P1, P2, P3> method, P1 p1, P2 p2, P3 p3,
                                                         TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, p3); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        return (R)method.Method.Invoke(client, new object[] { p1, p2, p3 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Four-argument form. The arguments are sent again in declaration order on the retry.
        /// </summary>
        public static R DoReliableCall<R, T, P1, P2, P3, P4>(string clientIdentifier, string endpoint, RMDel<R, P1, P2, P3, P4> method, P1 p1, P2 p2, P3 p3, P4 p4,
                                                             TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, p3, p4); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        return (R)method.Method.Invoke(client, new object[] { p1, p2, p3, p4 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Five-argument form with the same single retry on a forced new channel.
        /// </summary>
        public static R DoReliableCall<R, T, P1, P2, P3, P4, P5>(string clientIdentifier, string endpoint, RMDel<R, P1, P2, P3, P4, P5> method, P1 p1, P2 p2, P3 p3, P4 p4, P5 p5,
                                                                 TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, p3, p4, p5); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        return (R)method.Method.Invoke(client, new object[] { p1, p2, p3, p4, p5 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Seven-argument form with the same single retry on a forced new channel.
        /// </summary>
        public static R DoReliableCall<R, T, P1, P2, P3, P4, P5, P6, P7>(string clientIdentifier, string endpoint, RMDel<R, P1, P2, P3, P4, P5, P6, P7> method, P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7,
                                                                         TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, p3, p4, p5, p6, p7); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        return (R)method.Method.Invoke(client, new object[] { p1, p2, p3, p4, p5, p6, p7 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// For parameterless reads. On retry, property.Method is invoked with no arguments on the
        /// new channel, so the retry works only when that method can be invoked on a T channel.
        /// </summary>
        public static R DoReliableCallGetter<R, T>(string clientIdentifier,
                                        string endpoint, Func<R> property, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return property(); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        return (R)property.Method.Invoke(client, null);
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Out-parameter form. p10 and p11 are given default values before the loop because the
        /// retry path puts them into the argument array, and C# refuses to read an out parameter
        /// before it is definitely assigned.
        /// </summary>
        public static R DoReliableCallOut<R, T, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11>(string clientIdentifier, string endpoint, RMDelOut<R, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11> method, P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7, P8 p8, P9 p9, out P10 p10,
                                                                              out P11 p11, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            p10 = default(P10);
            p11 = default(P11);
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, p3, p4, p5, p6, p7, p8, p9, out p10, out p11); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        // Reflection writes out and ref results back into this array, not into
                        // local variables.
                        object[] parameters = {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11};
                        R retval = (R) method.Method.Invoke(client, parameters);
                        // Index 9 is the tenth argument (p10) and index 10 the eleventh (p11).
                        // These indexes must move if the parameter list changes.
                        p10 = (P10) parameters[9];
                        p11 = (P11) parameters[10];
                        return retval;
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Ref form. If the first attempt changed p2 before failing, the retry sends the changed
        /// value, because the same variable is reused.
        /// </summary>
        public static R DoReliableCallRef<R, T, P1, P2>(string clientIdentifier, string endpoint, RMDelRef<R, P1, P2> method, P1 p1, ref P2 p2, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, ref p2); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        // Reflection needs the ref argument in an array and reports its new value
                        // through the same slot.
                        object[] parameters = { p1, p2 };
                        R retval = (R)method.Method.Invoke(client, parameters);
                        // Index 1 holds p2 after the call.
                        p2 = (P2)parameters[1];
                        return retval;
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Ref form with the ref argument in third place. After a reflected retry its new value is
        /// read from index 2.
        /// </summary>
        public static R DoReliableCallRef<R, T, P1, P2, P3>(string clientIdentifier, string endpoint, RMDelRef<R, P1, P2, P3> method, P1 p1, P2 p2, ref P3 p3,TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, ref p3); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        object[] parameters = { p1, p2, p3 };
                        R retval = (R)method.Method.Invoke(client, parameters);
                        // Index 2 holds p3 after the call.
                        p3 = (P3)parameters[2];
                        return retval;
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Void form. There is no value to return, so a successful attempt falls out of the try
        /// block to the break below, while a retryable failure skips the break through continue.
        /// </summary>
        public static void DoReliableCallVoid<T>(string clientIdentifier, string endpoint, RMDelVoid method, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        method.Method.Invoke(client, null);
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// Void form with required timeouts. They reach GetChannel unchanged on retry, and the
        /// security flag is forwarded to a newly built factory.
        /// </summary>
        public static void DoReliableCallVoid<T>(string clientIdentifier, string endpoint, RMDelVoid method, TimeSpan openTimeout, TimeSpan sendTimeout, bool securityEnabled) {
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout, false, true, securityEnabled);
                        method.Method.Invoke(client, null);
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// One-argument void form. The retry log line prints retryLoop before it is incremented, so
        /// it always shows 0.
        /// </summary>
        public static void DoReliableCallVoid<T, P>(string clientIdentifier, string endpoint, RMDelVoid<P> method, P p1,
                                                    TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        method.Method.Invoke(client, new object[] { p1 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            // The {1} placeholder takes retryLoop and the {0} placeholder the
                            // exception.
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", ex, retryLoop);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// Two-argument void form with the same retry flow and timeout defaults.
        /// </summary>
        public static void DoReliableCallVoid<T, P1, P2>(string clientIdentifier, string endpoint, RMDelVoid<P1, P2> method, P1 p1, P2 p2,
                                                         TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1, p2); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        method.Method.Invoke(client, new object[] { p1, p2 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", ex, retryLoop);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// Three-argument void form with the same retry flow and timeout defaults.
        /// </summary>
        public static void DoReliableCallVoid<T, P1, P2, P3>(string clientIdentifier, string endpoint, RMDelVoid<P1, P2, P3> method, P1 p1, P2 p2, P3 p3,
                                                             TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1, p2, p3); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        method.Method.Invoke(client, new object[] { p1, p2, p3 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", ex, retryLoop);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// Void form with two out parameters. They are set to default first so that they can be
        /// read into the retry argument array.
        /// </summary>
        public static void DoReliableCallVoidOut<T, P1, P2, P3>(string clientIdentifier, string endpoint, RMDelVoidOut<P1, P2, P3> method, P1 p1, out P2 p2, out P3 p3,
                                                                TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            p2 = default(P2);
            p3 = default(P3);
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1, out p2, out p3); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        object[] parameters = { p1, p2, p3 };
                        method.Method.Invoke(client, parameters);
                        // Indexes 1 and 2 hold the out values the reflected call produced.
                        p2 = (P2)parameters[1];
                        p3 = (P3)parameters[2];
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }


        /// <summary>
        /// Void form with the ref argument second. After a reflected retry its value comes back
        /// from index 1.
        /// </summary>
        public static void DoReliableCallVoidRef<T, P1, P2>(string clientIdentifier, string endpoint, RMDelVoidRef<P1, P2> method, P1 p1, ref P2 p2, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1, ref p2); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        object[] parameters = { p1, p2 };
                        method.Method.Invoke(client, parameters);
                        p2 = (P2)parameters[1];
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", ex, retryLoop);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// Void form with the ref argument third. After a reflected retry its value comes back from
        /// index 2.
        /// </summary>
        public static void DoReliableCallVoidRef<T, P1, P2, P3>(string clientIdentifier, string endpoint, RMDelVoidRef<P1, P2, P3> method, P1 p1, P2 p2, ref P3 p3, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1, p2, ref p3); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        object[] parameters = { p1, p2, p3 };
                        method.Method.Invoke(client, parameters);
                        p3 = (P3)parameters[2];
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", ex, retryLoop);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// Void form with the ref argument fourth. After a reflected retry its value comes back
        /// from index 3.
        /// </summary>
        public static void DoReliableCallVoidRef<T, P1, P2, P3, P4>(string clientIdentifier, string endpoint, RMDelVoidRef<P1, P2, P3, P4> method, P1 p1, P2 p2, P3 p3, ref P4 p4, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1, p2, p3, ref p4); // allow to use functions without a kind of near endpoint
                    } else {
                        if (!openTimeout.HasValue) openTimeout = TimeSpan.FromSeconds(10);
                        if (!sendTimeout.HasValue) sendTimeout = TimeSpan.FromMinutes(1);
                        T client = GetChannel<T>(clientIdentifier, endpoint, openTimeout.Value,TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        object[] parameters = { p1, p2, p3, p4 };
                        method.Method.Invoke(client, parameters);
                        p4 = (P4)parameters[3];
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", ex, retryLoop);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// Factory-based form. The retry calls GetChannel with a 10-second open timeout and
        /// forceCreateNewChannel true, so the cached channel for the factory's address and contract
        /// is replaced.
        /// </summary>
        public static R DoReliableCallFactory<R, T>(string clientIdentifier, RMDel<R> method, ChannelFactory<T> factory) {
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        return (R)method.Method.Invoke(client, null);
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            // Only this overload pauses, 100 ms, between the failed first attempt
                            // and the retry.
                            Thread.Sleep(100);
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// One-argument factory-based form. The retry channel is forced new with a 10-second open
        /// timeout.
        /// </summary>
        public static R DoReliableCallFactory<R, T, P>(string clientIdentifier, RMDel<R, P> method, P p1, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        return (R)method.Method.Invoke(client, new object[] { p1 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Two-argument factory-based form with the same forced-new retry channel.
        /// </summary>
        public static R DoReliableCallFactory<R, T, P1, P2>(string clientIdentifier, RMDel<R, P1, P2> method, P1 p1, P2 p2, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        return (R)method.Method.Invoke(client, new object[] { p1, p2 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Three-argument factory-based form with the same forced-new retry channel.
        /// </summary>
        public static R DoReliableCallFactory<R, T, P1, P2, P3>(string clientIdentifier, RMDel<R, P1, P2, P3> method, P1 p1, P2 p2, P3 p3, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, p3); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        return (R)method.Method.Invoke(client, new object[] { p1, p2, p3 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Four-argument factory-based form with the same forced-new retry channel.
        /// </summary>
        public static R DoReliableCallFactory<R, T, P1, P2, P3, P4>(string clientIdentifier, RMDel<R, P1, P2, P3, P4> method, P1 p1, P2 p2, P3 p3, P4 p4, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, p3, p4); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        return (R)method.Method.Invoke(client, new object[] { p1, p2, p3, p4 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Five-argument factory-based form with the same forced-new retry channel.
        /// </summary>
        public static R DoReliableCallFactory<R, T, P1, P2, P3, P4, P5>(string clientIdentifier, RMDel<R, P1, P2, P3, P4, P5> method, P1 p1, P2 p2, P3 p3, P4 p4, P5 p5,
                                                                        ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, p3, p4, p5); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        return (R)method.Method.Invoke(client, new object[] { p1, p2, p3, p4, p5 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Seven-argument factory-based form with the same forced-new retry channel.
        /// </summary>
        public static R DoReliableCallFactory<R, T, P1, P2, P3, P4, P5, P6, P7>(string clientIdentifier, RMDel<R, P1, P2, P3, P4, P5, P6, P7> method, P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7,
                                                                                ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, p3, p4, p5, p6, p7); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        return (R)method.Method.Invoke(client, new object[] { p1, p2, p3, p4, p5, p6, p7 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Void factory-based form. It leaves the loop with break after a successful attempt.
        /// </summary>
        public static void DoReliableCallVoidFactory<T>(string clientIdentifier, RMDelVoid method, ChannelFactory<T> factory) {
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        method.Method.Invoke(client, null);
                   }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// One-argument void factory-based form. Its log prints retryLoop before the increment, so
        /// 0.
        /// </summary>
        public static void DoReliableCallVoidFactory<T, P>(string clientIdentifier, RMDelVoid<P> method, P p1, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        method.Method.Invoke(client, new object[] { p1 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", ex, retryLoop);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// Ref factory-based form. The ref value is copied back from index 1 after a reflected
        /// retry.
        /// </summary>
        public static R DoReliableCallRefFactory<R, T, P1, P2>(string clientIdentifier, RMDelRef<R, P1, P2> method, P1 p1, ref P2 p2, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, ref p2); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        object[] parameters = { p1, p2 };
                        R retval = (R)method.Method.Invoke(client, parameters);
                        p2 = (P2)parameters[1];
                        return retval;
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Ref factory-based form with the ref argument third. It is copied back from index 2.
        /// </summary>
        public static R DoReliableCallRefFactory<R, T, P1, P2, P3>(string clientIdentifier, RMDelRef<R, P1, P2, P3> method, P1 p1, P2 p2, ref P3 p3, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, ref p3); // allow to use functions without a kind of near endpoint
                    } else {
                        // T is inferred from the factory's type argument, so this resolves to the
                        // same GetChannel<T> overload the other factory forms name explicitly.
                        T client = GetChannel(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        object[] parameters = { p1, p2, p3 };
                        R retval = (R)method.Method.Invoke(client, parameters);
                        p3 = (P3)parameters[2];
                        return retval;
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Two-argument void factory-based form with the same forced-new retry channel.
        /// </summary>
        public static void DoReliableCallVoidFactory<T, P1, P2>(string clientIdentifier, RMDelVoid<P1, P2> method, P1 p1, P2 p2, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1, p2); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        method.Method.Invoke(client, new object[] { p1, p2 });
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", ex, retryLoop);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// Void ref factory-based form. p2 is copied back from index 1 after a reflected retry.
        /// </summary>
        public static void DoReliableCallVoidRefFactory<T, P1, P2>(string clientIdentifier, RMDelVoidRef<P1, P2> method, P1 p1, ref P2 p2, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1, ref p2); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        object[] parameters = { p1, p2 };
                        method.Method.Invoke(client, parameters);
                        p2 = (P2)parameters[1];
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", ex, retryLoop);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// Takes the non-generic IChannelFactory. The retry casts it to ChannelFactory&lt;T&gt;, so
        /// a factory of another type fails with InvalidCastException only when a retry happens, and
        /// that exception is rethrown rather than retried.
        /// </summary>
        public static void DoReliableCallVoidRefFactory<T, P1, P2, P3>(string clientIdentifier, RMDelVoidRef<P1, P2, P3> method, P1 p1, P2 p2, ref P3 p3, IChannelFactory factory ) { 
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0; 
            while (true) { 
                try {  
                    if (retryLoop == 0) {
                        method(p1, p2, ref p3); // allow to use functions without a kind of near endpoint    
                    } else {
                        T client = GetChannel(clientIdentifier, (ChannelFactory<T>)factory, TimeSpan.FromSeconds(10), true);
                        object[] parameters = { p1, p2, p3 };
                        method.Method.Invoke(client, parameters);
                        p3 = (P3)parameters[2];
                    }        
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", ex, retryLoop);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break;
            }
        }

        /// <summary>
        /// Void ref factory-based form with the ref argument fourth. It is copied back from index
        /// 3.
        /// </summary>
        public static void DoReliableCallVoidRefFactory<T, P1, P2, P3, P4>(string clientIdentifier, RMDelVoidRef<P1, P2, P3, P4> method, P1 p1, P2 p2, P3 p3, ref P4 p4, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1, p2, p3, ref p4); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier,factory, TimeSpan.FromSeconds(10), true);
                        object[] parameters = { p1, p2, p3, p4 };
                        method.Method.Invoke(client, parameters);
                        p4 = (P4)parameters[3];
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", ex, retryLoop);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }

        /// <summary>
        /// Factory-based form for parameterless reads. The retry invokes property.Method on a
        /// forced-new channel.
        /// </summary>
        public static R DoReliableCallGetterFactory<R, T>(string clientIdentifier, Func<R> property, ChannelFactory<T> factory) {
            int retryLoop = 0;
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return property(); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        return (R)property.Method.Invoke(client, null);
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Out-parameter factory-based form. The out values are set to default up front and read
        /// back from indexes 9 and 10 after a reflected retry.
        /// </summary>
        public static R DoReliableCallOutFactory<R, T, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11>(string clientIdentifier, RMDelOut<R, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11> method, P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7, P8 p8, P9 p9, out P10 p10,
                                                                                         out P11 p11, ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            p10 = default(P10);
            p11 = default(P11);
            while (true) {
                try {
                    if (retryLoop == 0) {
                        return method(p1, p2, p3, p4, p5, p6, p7, p8, p9, out p10, out p11); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        object[] parameters = { p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11 };
                        R retval = (R)method.Method.Invoke(client, parameters);
                        p10 = (P10)parameters[9];
                        p11 = (P11)parameters[10];
                        return retval;
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
            }
        }

        /// <summary>
        /// Void out factory-based form. The out values are set to default up front and read back
        /// from indexes 1 and 2 after a reflected retry.
        /// </summary>
        public static void DoReliableCallVoidOutFactory<T, P1, P2, P3>(string clientIdentifier, RMDelVoidOut<P1, P2, P3> method, P1 p1, out P2 p2, out P3 p3,
                                                                       ChannelFactory<T> factory) {
            CheckMethodType(method.Method, typeof(T));
            int retryLoop = 0;
            p2 = default(P2);
            p3 = default(P3);
            while (true) {
                try {
                    if (retryLoop == 0) {
                        method(p1, out p2, out p3); // allow to use functions without a kind of near endpoint
                    } else {
                        T client = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        object[] parameters = { p1, p2, p3 };
                        method.Method.Invoke(client, parameters);
                        p2 = (P2)parameters[1];
                        p3 = (P3)parameters[2];
                    }
                } catch (Exception ex) {
                    Exception e = ex;
                    if (ex is TargetInvocationException && ex.InnerException != null) {
                        e = ex.InnerException;
                    }
                    if (e is System.Net.Sockets.SocketException ||
                        (e is CommunicationException && !(e is FaultException))) {
                        // renew channel and retry
                        if (retryLoop == 0) {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", ex);
                            retryLoop++;
                            continue;
                        }
                    }
                    throw e;
                }
                break; // we only get here on a successful final call...
            }
        }


        /// <summary>
        /// A zero open timeout tells the core GetChannel to use the factory binding's OpenTimeout.
        /// A healthy cached channel is reused.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, Logger.LogLevel level = Logger.LogLevel.Warn) {
            return GetChannel(clientIdentifier, factory, TimeSpan.Zero, false, level);
        }

        public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout, Logger.LogLevel level=Logger.LogLevel.Warn) {
            return GetChannel(clientIdentifier, factory, openTimeout, false, level);
        }

        public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel) {
            return GetChannel(clientIdentifier, factory, openTimeout, forceCreateNewChannel, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// Core lookup. Under the lock it decides between reusing the cached channel and replacing
        /// or creating one. After leaving the lock it either waits for another thread's open to
        /// finish or opens the new channel itself, so slow network opens never hold LockObject.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, string strName, ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel, Logger.LogLevel level) {
            try {
                Type type = typeof(T);
                bool waitForOpen = false;
                // TimeSpan.Zero means "not given". If the endpoint has no binding it stays zero,
                // and OpenChannel then calls the parameterless Open.
                if (openTimeout == TimeSpan.Zero && factory.Endpoint.Binding != null) {
                    openTimeout = factory.Endpoint.Binding.OpenTimeout;
                }
                // The key carries no action, so this lookup never finds entries registered with a
                // non-null action.
                EndpointIdentifier id = new EndpointIdentifier(factory.Endpoint.Address, type);

                Dictionary<EndpointIdentifier, CachedObjects> dictChannels;
                IClientChannel channel;
                ManualResetEvent manualEvent;
                lock (LockObject) {
                    dictChannels = GetChannels(clientIdentifier);
                    // Only entries that hold a channel can be reused. A missing entry and a
                    // factory-only entry left by GetFactory both lead to creating a new channel.
                    if (dictChannels.ContainsKey(id) && null != dictChannels[id].Channel) {
                        CachedObjects cachedObjects = dictChannels[id];
                        channel = cachedObjects.Channel;
                        CommunicationState state = channel.State;
                        bool channelOderThanOneDay = cachedObjects.ChannelOderThanOneDay;
                        // Replacement happens when the channel is Faulted, Closing or Closed, when
                        // the caller forces it, or when the channel is over a day old. For
                        // example, an Opened channel stored 25 hours ago is replaced, while one in
                        // Created, Opening or Opened state under a day old is reused.
                        if (((state == CommunicationState.Faulted) || (state == CommunicationState.Closed) || (state == CommunicationState.Closing))
                            || forceCreateNewChannel || channelOderThanOneDay) {
                            // Closes the old channel at once and disposes its event before the
                            // entry is dropped.
                            cachedObjects.CloseChannel(TimeSpan.Zero);
                            dictChannels.Remove(id);
                            // CreateAndAddChannel stores a new entry holding this factory, the new
                            // channel, an unsignalled event and strName.
                            channel = CreateAndAddChannel(clientIdentifier, factory, strName, id, out manualEvent);
                            // Forced replacements are not logged here. Only replacements caused by
                            // state or age are.
                            if (!forceCreateNewChannel) {
                                if (channelOderThanOneDay) {
                                    // REM: To avoid leaking resources on the client we recreate channels every 24 hours
                                    Logger.DoLog("EndpointCache.GetChannel(): Recreating channel since it was older than a day for " + typeof(T).Name);
                                } else {
                                    Logger.DoLog("EndpointCache.GetChannel(): Recreating channel since it was " + state + " for " + typeof(T).Name);
                                }
                            }
                        } else {
                            // The channel may still be opening on another thread, so this caller
                            // takes its event and waits outside the lock.
                            manualEvent = cachedObjects.Event;
                            waitForOpen = true;
                        }
                    } else {
                        // Also reached for a factory-only entry, which is replaced by a full entry
                        // holding the new channel.
                        channel = CreateAndAddChannel(clientIdentifier, factory, strName, id, out manualEvent);
                        Logger.DoLog("EndpointCache.GetChannel(): Creating new channel for " + typeof(T).Name);
                    }
                }

                if (waitForOpen) {
                    try {
                        // The handle is closed once CloseChannel has disposed the event, for
                        // example after another thread replaced the entry. This is only logged,
                        // and WaitOne below may then throw, which the catch handles.
                        if (manualEvent.SafeWaitHandle.IsClosed) {
                            Logger.DoLog(Logger.LogLevel.Warn, "GetChannel({0}, {1}, {2}, {3}, {4}) manualEvent of channel was already closed.", clientIdentifier, factory, openTimeout, forceCreateNewChannel, level);
                        }
                        // Waits at most 30*1000 ms = 30 seconds, whatever openTimeout is. A
                        // timeout is only logged, and the channel is returned in whatever state it
                        // is in.
                        if (!manualEvent.WaitOne(30*1000)) {
                            Logger.DoLog(Logger.LogLevel.Warn, "GetChannel({0}, {1}, {2}, {3}, {4}) wait timed out without getting an open channel", clientIdentifier, factory, openTimeout, forceCreateNewChannel, level);
                        }
                    } catch (Exception e) {
                        Logger.DoLog(Logger.LogLevel.Warn, "GetChannel({0}, {1}, {2}, {3}, {4}) got exception when calling WaitOne(30000) on manualEvent: {5}", clientIdentifier, factory, openTimeout, forceCreateNewChannel, level, e);
                    }
                } else {
                    Logger.DoLog($"EndpointCache.GetChannel(): OpenChannel() start. {channel}, {openTimeout}, {manualEvent}" );
                    // Runs only on the thread that created the channel. OpenChannel sets the event
                    // in a finally block, so threads waiting on this channel are released even if
                    // the open throws.
                    OpenChannel(channel, openTimeout, manualEvent);
                    Logger.DoLog("EndpointCache.GetChannel(): OpenChannel() finished.");
                }

                // The channel came from factory.CreateChannel() as a T and was held as
                // IClientChannel, so the cast back to T matches.
                return (T)channel;
            } catch (Exception ex) {
                // Logs at the caller's level, including the endpoint address when one is known,
                // and then rethrows the original exception.
                if (factory != null && factory.Endpoint.Address != null) {
                    Logger.DoLog(level, "EndpointCache:GetChannel({0}): Got exception! : {1}", factory.Endpoint.Address, ex);
                } else {
                    Logger.DoLog("EndpointCache:GetChannel(): Got exception!", level, ex);
                }
                throw;
            }
        }

        /// <summary>
        /// Uses an empty configuration name, so the new cache entry records "" as its Name.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel, Logger.LogLevel level) {
            return GetChannel(clientIdentifier, "", factory, openTimeout, forceCreateNewChannel, level);
        }

        /// <summary>
        /// Uses the "" client group, the factory binding's OpenTimeout and no forced replacement.
        /// </summary>
        [Obsolete]
        public static T GetChannel<T>(ChannelFactory<T> factory, Logger.LogLevel level = Logger.LogLevel.Warn)
        {
            return GetChannel("", factory, TimeSpan.Zero, false, level);
        }

        /// <summary>
        /// Uses the "" client group with the given open timeout and no forced replacement.
        /// </summary>
        [Obsolete]
        public static T GetChannel<T>(ChannelFactory<T> factory, TimeSpan openTimeout, Logger.LogLevel level)
        {
            return GetChannel("", factory, openTimeout, false, level);
        }

        /// <summary>
        /// Uses the "" client group, passing the force flag and level through.
        /// </summary>
        [Obsolete]
        public static T GetChannel<T>(ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel, Logger.LogLevel level)
        {
            return GetChannel("", factory, openTimeout, forceCreateNewChannel, level);
        }

        
        /// <summary>
        /// Builds or reuses a factory for the URI with 30 s open and close, unlimited receive, 10
        /// min send, a reliable session and no security. These settings apply only when no usable
        /// factory is cached. The open timeout passed on is zero, so the binding's own value is
        /// used.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, string strEpa, Logger.LogLevel level=Logger.LogLevel.Warn) {
            if (string.IsNullOrEmpty(strEpa)) {
                throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
            }

            return GetChannel(clientIdentifier, GetFactory<T>(clientIdentifier, strEpa, TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30), TimeSpan.MaxValue, TimeSpan.FromMinutes(10), true, false), level);
        }

        /// <summary>
        /// Forwards without forcing a new channel.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable) {
            return GetChannel<T>(clientIdentifier, strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, false);
        }

        /// <summary>
        /// Forwards with security off.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable, bool forceCreateNewChannel) {
            return GetChannel<T>(clientIdentifier, strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, forceCreateNewChannel, false);
        }

        /// <summary>
        /// Rejects a null or empty URI before any cache work. The same open timeout goes to both
        /// the factory and the channel open.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable, bool forceCreateNewChannel, bool securityEnabled) {
            if (string.IsNullOrEmpty(strEpa)) {
                throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
            }

            return GetChannel(clientIdentifier, GetFactory<T>(clientIdentifier, strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, securityEnabled), openTimeout, forceCreateNewChannel);
        }

        /// <summary>
        /// The factory is built from the endpoint configuration named strName for the given
        /// address, in the "" client group. The name is also stored in the entry.
        /// </summary>
        public static T GetChannel<T>(string strName, EndpointAddress epa, Logger.LogLevel level=Logger.LogLevel.Warn) {
            if (epa == null) {
                throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
            }

            return GetChannel<T>("", strName, GetFactory<T>(string.Empty, strName, epa), TimeSpan.Zero, false, level);
        }

        /// <summary>
        /// Same as the previous overload, but with an explicit open timeout and a force flag.
        /// </summary>
        public static T GetChannel<T>(string strName, EndpointAddress epa, TimeSpan openTimeout, Logger.LogLevel level, bool forceCreateNewChannel) {
            if (epa == null) {
                throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
            }

            return GetChannel<T>("", strName, GetFactory<T>(string.Empty, strName, epa), openTimeout, forceCreateNewChannel, level);
        }

        /// <summary>
        /// Returns the cached factory for this URI and contract in the client's group while it is
        /// usable. Otherwise it drops the entry and builds a new one. The timeout, reliability and
        /// security arguments take effect only when a new factory is built; a usable cached factory
        /// is returned with its earlier settings.
        /// </summary>
        public static ChannelFactory<T> GetFactory<T>(string clientIdentifier, string epa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable, bool securityEnabled) {
            try {
                lock (LockObject) {
                    if (epa == null) {
                        throw new ArgumentNullException("epa", "Can't get a Channel for communicating to client because EndpointAddress is invalid");
                    }

                    Dictionary<EndpointIdentifier, CachedObjects> dictChannels = GetChannels(clientIdentifier);
                    // new EndpointAddress parses the string as a Uri, so a malformed address
                    // throws UriFormatException, which the catch below logs as an error and
                    // rethrows.
                    EndpointIdentifier id = new EndpointIdentifier(new EndpointAddress(epa), typeof(T));

                    CachedObjects co;
                    if (dictChannels.TryGetValue(id, out co)) {
                        // Whether the cached factory can still be used is decided by
                        // IsChannelInUsableState.
                        if (IsChannelInUsableState(co.ChannelFactory)) {
                            Logger.DoLog("EndpointCache.GetFactory(): returning existing ChannelFactory with epa: " + epa);
                            return (ChannelFactory<T>) dictChannels[id].ChannelFactory;
                        }
                        Logger.DoLog("EndpointCache.GetFactory(): removing because it is in a bad state <" + co.ChannelFactory.State + " for ChannelFactory with epa: " + epa, Logger.LogLevel.Warn);
                        // Runs inside the same lock, which is reentrant. The entry is known to
                        // exist, so the lookups inside RemoveDictChannelsEntry find it, close its
                        // channel and remove it.
                        RemoveDictChannelsEntry<T>(clientIdentifier, epa);
                    }

                    // Builds the factory from the binding settings of this call.
                    ChannelFactory<T> factory = GetChannelFactoryInternal<T>(new BindingParameters(epa) { Reliable = reliable, CloseTimeout = closeTimeout, OpenTimeout = openTimeout, ReceiveTimeout = receiveTimeout, SendTimeout = sendTimeout, SecurityEnabled = securityEnabled});

                    // The entry was either absent or just removed, so AddChannelFactory stores a
                    // new factory-only entry with an empty name.
                    AddChannelFactory(clientIdentifier, factory, "", id);

                    Logger.DoLog("EndpointCache.GetFactory(): Creating new ChannelFactory with epa: " + epa);
                    return factory;
                }
            } catch (Exception ex) {
                Logger.DoLog("EndpointCache:GetFactory(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the "" client group and the same fixed defaults as the URI overload that takes a
        /// client identifier.
        /// </summary>
        [Obsolete]
        public static T GetChannel<T>(string strEpa, Logger.LogLevel level=Logger.LogLevel.Warn) {
            if (string.IsNullOrEmpty(strEpa)) {
                throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
            }
            return GetChannel(GetFactory<T>("", strEpa, TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30), TimeSpan.MaxValue, TimeSpan.FromMinutes(10), true, false), level);
        }

        /// <summary>
        /// Uses the "" client group with the given timeouts and security off.
        /// </summary>
        [Obsolete]
        public static T GetChannel<T>(string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable) {
            if (string.IsNullOrEmpty(strEpa)) {
                throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
            }
            return GetChannel(GetFactory<T>("", strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, false), Logger.LogLevel.Warn);
        }

        /// <summary>
        /// Forwards to the client-identifier overload with the "" group.
        /// </summary>
        [Obsolete]
        public static T GetChannel<T>(string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable, bool forceCreateNewChannel) {
            return GetChannel<T>("", strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, forceCreateNewChannel);
        }

        /// <summary>
        /// Configuration-name form in the "" group, with no forced replacement.
        /// </summary>
        [Obsolete]
        public static T GetChannel<T>(string strName, EndpointAddress epa, TimeSpan openTimeout) {
            if (epa == null) {
                throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
            }
            return GetChannel<T>("", strName, GetFactory<T>(string.Empty, strName, epa), openTimeout, false, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// Configuration-name form in the "" group with a custom log level.
        /// </summary>
        [Obsolete]
        public static T GetChannel<T>(string strName, EndpointAddress epa, TimeSpan openTimeout, Logger.LogLevel level) {
            if (epa == null) {
                throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
            }
            return GetChannel<T>("", strName, GetFactory<T>(string.Empty, strName, epa), openTimeout, false, level);
        }

        /// <summary>
        /// Works on the "" client group only, and its key includes the action. A cached factory is
        /// reused only if it is usable and was built from the same configuration name. Otherwise a
        /// new factory is built, given credentials and the optional behavior, and recorded.
        /// </summary>
        [Obsolete("Do not use this, it was intended for http message security in OIB eventing which does not work")]
        public static ChannelFactory<T> GetFactory<T>(string strName, EndpointAddress epa, string action, IEndpointBehavior behavior = null) {
            try {
                lock (LockObject) {
                    if (epa == null) {
                        throw new ArgumentNullException("epa", "Can't get a Channel for communicating to client because EndpointAddress is invalid");
                    }

                    Dictionary<EndpointIdentifier, CachedObjects> dictChannels = GetChannels(string.Empty);
                    EndpointIdentifier id = new EndpointIdentifier(epa, typeof(T), action);

                    CachedObjects co;
                    // If the name differs, the entry is kept, and AddChannelFactory below replaces
                    // its factory, closing the channel built from the old one.
                    if (dictChannels.TryGetValue(id, out co) && co.Name == strName) {
                        if (IsChannelInUsableState(co.ChannelFactory)) {
                            Logger.DoLog("EndpointCache.GetFactory(): returning existing ChannelFactory for <" + strName + "> with epa: " + epa);
                            return (ChannelFactory<T>) dictChannels[id].ChannelFactory;
                        }
                        Logger.DoLog(
                            "EndpointCache.GetFactory(): removing because it is in a bad state <" + co.ChannelFactory.State + " for ChannelFactory for <" + strName + "> with epa: " + epa, Logger.LogLevel.Warn);
                        // epa.ToString() gives the address URI, which RemoveDictChannelsEntry
                        // parses again to rebuild the same key, action included.
                        RemoveDictChannelsEntry<T>(string.Empty, epa.ToString(), action);
                    }

                    // This ChannelFactory constructor reads the endpoint configuration named
                    // strName and uses epa as the address.
                    ChannelFactory<T> factory = new ChannelFactory<T>(strName, epa);
                    if (factory.Credentials != null) {
                        // Sets the service certificate revocation mode to NoCheck and loads the
                        // client certificate from the local machine's personal store by subject
                        // distinguished name.
                        factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                        factory.Credentials.ClientCertificate.SetCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectDistinguishedName, "CN=CYRETIX.SW.Service");
                    }
                    if (behavior != null) {
                        // Behaviors are added before the factory is recorded or opened, because
                        // WCF does not allow endpoint behaviors to change once the factory is
                        // open.
                        factory.Endpoint.Behaviors.Add(behavior);
                    }

                    AddChannelFactory(string.Empty, factory, strName, id);

                    Logger.DoLog("EndpointCache.GetFactory(): Creating new ChannelFactory for " + strName + " with epa: " + epa);
                    return factory;
                }
            } catch (Exception ex) {
                Logger.DoLog("EndpointCache:GetFactory(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Closes immediately, with a zero timeout, and logs at Info level.
        /// </summary>
        public static void ReleaseAllChannels(string clientIdentifier) {
            ReleaseAllChannels(clientIdentifier, TimeSpan.Zero);
        }

        /// <summary>
        /// Logs at Info level.
        /// </summary>
        public static void ReleaseAllChannels(string clientIdentifier, TimeSpan closeTimeout) {
            ReleaseAllChannels(clientIdentifier, closeTimeout, true);
        }

        /// <summary>
        /// Closes every channel in one client group and then drops the whole group, factories
        /// included. The next lookup for that identifier starts from a new empty group. An unknown
        /// identifier does nothing.
        /// </summary>
        public static void ReleaseAllChannels(string clientIdentifier, TimeSpan closeTimeout, bool logInfo) {
            try {
                // logInfo true logs at Info level and false at Warn.
                Logger.DoLog(logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Warn, "EndpointCache:ReleaseAllChannels({0}, {1})", clientIdentifier, closeTimeout);
                lock (LockObject) {
                    if (DictChannels.ContainsKey(clientIdentifier)) {
                        foreach (KeyValuePair<EndpointIdentifier, CachedObjects> pair in DictChannels[clientIdentifier]) {
                            pair.Value.CloseChannel(closeTimeout);
                        }
                        // Removing the group happens after the loop, because changing DictChannels
                        // is allowed once its inner dictionary is no longer being enumerated.
                        DictChannels.Remove(clientIdentifier);
                    }
                }
            } catch (Exception ex) {
                Logger.DoLog("EndpointCache:ReleaseAllChannels(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Closes everything immediately, with a zero timeout.
        /// </summary>
        public static void ReleaseAllChannels() {
            ReleaseAllChannels(TimeSpan.Zero);
        }

        /// <summary>
        /// Logs at Info level.
        /// </summary>
        public static void ReleaseAllChannels(TimeSpan closeTimeout) {
            ReleaseAllChannels(closeTimeout, true);
        }

        /// <summary>
        /// Same as the per-client release but for every group. DictChannels is cleared only after
        /// both loops, because clearing it while enumerating would throw InvalidOperationException.
        /// </summary>
        public static void ReleaseAllChannels(TimeSpan closeTimeout, bool logInfo) {
            try {
                Logger.DoLog(logInfo?Logger.LogLevel.Info : Logger.LogLevel.Warn, "EndpointCache:ReleaseAllChannels({0})", closeTimeout);
                lock (LockObject) {
                    foreach (KeyValuePair<string, Dictionary<EndpointIdentifier, CachedObjects>> pair1 in DictChannels) {
                        foreach (KeyValuePair<EndpointIdentifier, CachedObjects> pair in pair1.Value) {
                            pair.Value.CloseChannel(closeTimeout);
                        }
                    }
                    DictChannels.Clear();
                }
            } catch (Exception ex) {
                Logger.DoLog("EndpointCache:ReleaseAllChannels(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Works on the "" group only. useType false makes every contract type at this address
        /// match, so typeof(bool) is never compared.
        /// </summary>
        public static void RemoveEndpoints(EndpointAddress address) {
            RemoveEndpoints("", address, typeof(bool), false);
        }

        /// <summary>
        /// Works on the "" group only. The type is compared only when useType is true.
        /// </summary>
        public static void RemoveEndpoints(EndpointAddress address, Type type, bool useType) {
            RemoveEndpoints("", address, type, useType);
        }

        /// <summary>
        /// Forwards to the method that closes and removes matching entries.
        /// </summary>
        public static void RemoveEndpoints(string clientIdenitifier, EndpointAddress address, Type type, bool useType) {
            RemoveEndpointChannelsAndFactories(clientIdenitifier, address, type, useType);
        }

        #endregion

        #region Private static methods

        /// <summary>
        /// The caller must hold LockObject, as both GetFactory paths do. With no entry for the key
        /// it stores a factory-only entry. With the same factory instance already stored it does
        /// nothing, so recording a cached factory again never closes its channel.
        /// </summary>
        private static void AddChannelFactory<T>(string clientIdentifier, ChannelFactory<T> factory, string name, EndpointIdentifier key) {
            Dictionary<EndpointIdentifier, CachedObjects> dictChannels = GetChannels(clientIdentifier);
            CachedObjects cachedObjects;
            if (!(dictChannels.TryGetValue(key, out cachedObjects))) {
                dictChannels[key] = new CachedObjects(factory, name);
                return;
            }

            if (ReferenceEquals(factory, cachedObjects.ChannelFactory)) {
                return;
            }

            // The entry's channel, which was created by the old factory, is closed, the old
            // factory is released, and the new factory and name are stored.
            cachedObjects.CloseChannel(TimeSpan.Zero);
            // Abort rather than Close, so the old factory is released at once without waiting for
            // a graceful close.
            cachedObjects.ChannelFactory?.Abort();
            cachedObjects.ChannelFactory = factory;
            cachedObjects.Name = name;
            // The entry object keeps its Event and timestamp fields as CloseChannel left them, so
            // it is now a factory-only entry again.
            Logger.DoLog("Updating existing CachedObjects: {0} for EndpointIdentifier {1}", cachedObjects, key);
        }

        /// <summary>
        /// Returns the client's inner dictionary, creating and storing an empty one on first use.
        /// It takes no lock itself, so callers must already hold LockObject.
        /// </summary>
        private static Dictionary<EndpointIdentifier, CachedObjects> GetChannels(string clientIdentifier) {
            Dictionary<EndpointIdentifier, CachedObjects> dictChannels;
            if (!DictChannels.TryGetValue(clientIdentifier, out dictChannels)) {
                dictChannels = new Dictionary<EndpointIdentifier, CachedObjects>();
                DictChannels[clientIdentifier] = dictChannels;
            }
            return dictChannels;
        }
       
        private static void CheckMethodType(MethodInfo mi, Type interfaceType) {
        }

        /// <summary>
        /// The caller must hold LockObject. The channel is returned in the Created state with an
        /// unsignalled event, and the caller must then call OpenChannel, or threads that reuse this
        /// entry in GetChannel wait the full 30 seconds.
        /// </summary>
        private static IClientChannel CreateAndAddChannel<T>(string clientIdentifier, ChannelFactory<T> factory, string name, EndpointIdentifier key, out ManualResetEvent mEvent) {
            IClientChannel channel = (IClientChannel) factory.CreateChannel();
            mEvent = new ManualResetEvent(false);
            Dictionary<EndpointIdentifier, CachedObjects> dictChannels = GetChannels(clientIdentifier);
            CachedObjects cachedObjects;
            if (dictChannels.TryGetValue(key, out cachedObjects)) {
                // An existing entry's channel is closed first.
                if (null != cachedObjects.Channel) {
                    cachedObjects.CloseChannel(TimeSpan.MinValue);
                } else {
                    cachedObjects.AssignChannel(channel, mEvent);
                }
            }
            // The entry is always replaced, so the stored name becomes the name argument and the
            // age limit starts over from now.
            dictChannels[key] = new CachedObjects(factory, channel, mEvent, name);
            return channel;
        }

        /// <summary>
        /// Always creates a new channel, whatever the state of the cached one, and registers it
        /// under the "" configuration name. The new channel is opened outside the lock with the
        /// binding's OpenTimeout.
        /// </summary>
        private static T ForceCreateChannel<T>(string clientIdentifier, ChannelFactory<T> factory, Logger.LogLevel level) {
            try {
                Type type = typeof(T);
                EndpointIdentifier id = new EndpointIdentifier(factory.Endpoint.Address, type);

                Dictionary<EndpointIdentifier, CachedObjects> dictChannels;
                IClientChannel channel;
                ManualResetEvent manualEvent;
                lock (LockObject) {
                    dictChannels = GetChannels(clientIdentifier);
                    // Entries that hold a channel are closed and removed first. Factory-only
                    // entries are simply overwritten by CreateAndAddChannel.
                    if (dictChannels.TryGetValue(id, out var cachedObjects) && null != cachedObjects.Channel) {
                        cachedObjects.CloseChannel(TimeSpan.Zero);
                        dictChannels.Remove(id);
                        Logger.DoLog("EndpointCache.CreateChannel(): RE-creating new channel for " + typeof(T).Name);
                    } else {
                        Logger.DoLog("EndpointCache.CreateChannel(): Creating new channel for " + typeof(T).Name);
                    }

                    channel = CreateAndAddChannel(clientIdentifier, factory, "", id, out manualEvent);
                }
                // The channel is opened here only when the endpoint has a binding, using its
                // OpenTimeout.
                if (factory.Endpoint.Binding != null) {
                    OpenChannel(channel, factory.Endpoint.Binding.OpenTimeout, manualEvent);
                }
                // Failures are logged at the caller's level and rethrown unchanged.
                return (T) channel;
            } catch (Exception ex) {
                if (factory != null && factory.Endpoint.Address != null) {
                    Logger.DoLog(level, "EndpointCache:CreateChannel({0}): Got exception! : {1}", factory.Endpoint.Address, ex);
                } else {
                    Logger.DoLog("EndpointCache:CreateChannel(): Got exception!", level, ex);
                }
                throw;
            }
        }

        /// <summary>
        /// Configuration-name factory lookup within one client group. It has the same reuse rule as
        /// the action-taking overload, but builds its key without an action and adds no behavior.
        /// </summary>
        private static ChannelFactory<T> GetFactory<T>(string clientIdentifier, string strName, EndpointAddress epa) {
            try {
                lock (LockObject) {
                    if (epa == null) {
                        throw new ArgumentNullException("epa", "Can't get a Channel for communicating to client because EndpointAddress is invalid");
                    }

                    Dictionary<EndpointIdentifier, CachedObjects> dictChannels = GetChannels(clientIdentifier);
                    EndpointIdentifier id = new EndpointIdentifier(epa, typeof(T));

                    CachedObjects co;
                    // Reuse requires a usable factory and a matching configuration name. When the
                    // name differs, the entry is kept, and AddChannelFactory swaps its factory.
                    if (dictChannels.TryGetValue(id, out co) && co.Name == strName) {
                        if (IsChannelInUsableState(co.ChannelFactory)) {
                            Logger.DoLog("EndpointCache.GetFactory(): returning existing ChannelFactory for <" + strName + "> with epa: " + epa);
                            return (ChannelFactory<T>) dictChannels[id].ChannelFactory;
                        }
                        Logger.DoLog(
                            "EndpointCache.GetFactory(): removing because it is in a bad state <" + co.ChannelFactory.State + " for ChannelFactory for <" + strName + "> with epa: " + epa, Logger.LogLevel.Warn);
                        // Rebuilds the key from epa.ToString() with a null action, which matches
                        // the key made on 1955.
                        RemoveDictChannelsEntry<T>(clientIdentifier, epa.ToString());
                    }

                    // This constructor loads the endpoint configuration named strName and uses epa
                    // as the address.
                    ChannelFactory<T> channelFactory = new ChannelFactory<T>(strName, epa);
                    if (channelFactory.Credentials != null) {
                        channelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                        channelFactory.Credentials.ClientCertificate.SetCertificate(StoreLocation.LocalMachine, StoreName.My, X509FindType.FindBySubjectDistinguishedName, "CN=CYRETIX.SW.Service");
                    }

                    // Records the factory: a new factory-only entry, or an update to the kept
                    // entry with the new factory and name.
                    AddChannelFactory(clientIdentifier, channelFactory, strName, id);

                    Logger.DoLog("EndpointCache.GetFactory(): Creating new ChannelFactory for " + strName + " with epa: " + epa);
                    return channelFactory;
                }
            } catch (Exception ex) {
                Logger.DoLog("EndpointCache:GetFactory(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Opens the channel, retrying once on TimeoutException with double the timeout. The
        /// finally block signals channelOpenedEvent whatever the outcome, which releases threads
        /// waiting in GetChannel. Exceptions other than TimeoutException propagate at once.
        /// </summary>
        private static void OpenChannel(IClientChannel clientChannel, TimeSpan openTimeout, ManualResetEvent channelOpenedEvent) {
            try {
                int retryLoop = 0;
                while (true) {
                    try {
                        // Zero means no timeout was given, so the parameterless Open uses the
                        // channel's own open timeout.
                        if (openTimeout == TimeSpan.Zero) {
                            clientChannel.Open();
                        } else {
                            clientChannel.Open(openTimeout);
                        }
                        // retryLoop is 1 only when the first attempt timed out, so this logs that
                        // the second attempt worked.
                        if (retryLoop == 1)
                            Logger.DoLog("OpenChannel succeeded now after retry");
                        break;
                    } catch (TimeoutException tex) {
                        if (retryLoop == 0)
                            Logger.DoLog("OpenChannel got TimeoutException, trying once more : " + tex);
                        try {
                            // Doubles the timeout for the second attempt, for example 10 s to 20
                            // s. A zero timeout stays zero. For very large values such as
                            // TimeSpan.MaxValue the addition throws OverflowException, which is
                            // swallowed, leaving the timeout unchanged.
                            openTimeout = openTimeout + openTimeout;
                        } catch (Exception) { }
                        retryLoop++;
                        // Rethrows after the second timeout. It also rethrows after the first when
                        // the channel is already Faulted, because a faulted channel cannot be
                        // opened again.
                        if (retryLoop > 1 || clientChannel.State == CommunicationState.Faulted)
                            throw;
                    }
                }
            }
            finally {
                try {
                    // Setting the event can throw if CloseChannel already disposed it. That is
                    // ignored so that the open's own result or exception is what reaches the
                    // caller.
                    channelOpenedEvent.Set();
                } catch { }
            }
        }

        /// <summary>
        /// The key is rebuilt by parsing epa again. Both indexers throw KeyNotFoundException if the
        /// group or the entry is missing, so callers invoke this only after finding the entry under
        /// the same lock.
        /// </summary>
        private static void RemoveDictChannelsEntry<T>(string clientIdentifier, string epa, string action = null) {
            EndpointIdentifier id = new EndpointIdentifier(new EndpointAddress(epa), typeof(T), action);

            lock (LockObject) {
                Dictionary<EndpointIdentifier, CachedObjects> dictChannels = DictChannels[clientIdentifier];
                dictChannels[id].CloseChannel(TimeSpan.Zero);
                dictChannels.Remove(id);
            }
        }

        /// <summary>
        /// Closes and removes every entry in the client group whose address matches without regard
        /// to case. When useType is true, the contract type must match too. A missing group returns
        /// quietly, while a null address throws NullReferenceException, which is logged and
        /// rethrown.
        /// </summary>
        private static void RemoveEndpointChannelsAndFactories(string clientIdentifier, EndpointAddress address, Type interfaceType, bool useType) {
            try {
                lock (LockObject) {
                    if (!DictChannels.ContainsKey(clientIdentifier)) {
                        return;
                    }
                    Dictionary<EndpointIdentifier, CachedObjects> dictChannels = DictChannels[clientIdentifier];
                    List<EndpointIdentifier> list = new List<EndpointIdentifier>();
                    foreach (var pair in dictChannels) {
                        if (pair.Key.EndpointAddress.ToString().ToLowerInvariant() == address.ToString().ToLowerInvariant()) {
                            if (!(useType) || pair.Key.InterfaceType == interfaceType) {
                                list.Add(pair.Key);
                                // Closing a channel changes the entry object, not the dictionary,
                                // so it is allowed during the enumeration.
                                pair.Value.CloseChannel(TimeSpan.Zero);
                            }
                        }
                    }
                    // Keys are collected first and removed afterwards, because removing from a
                    // Dictionary while enumerating it throws InvalidOperationException.
                    foreach (var endpointId in list) {
                        Logger.DoLog("EndpointCache.RemoveEndpointChannels(): Removing Channel for endpoint '{0}'", endpointId.EndpointAddress);
                        dictChannels.Remove(endpointId);
                    }
                }
            } catch (Exception ex) {
                Logger.DoLog("EndpointCache:RemoveEndpointChannels(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
    }
}
