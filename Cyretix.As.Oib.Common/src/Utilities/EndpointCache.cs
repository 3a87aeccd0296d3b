/*
 * Caches WCF channel factories and open client channels per client identifier, endpoint address
 * and contract type. GetFactory stores each factory in a per-client CachedObjects entry.
 * GetChannel finds or creates that entry, which hands out one channel and recreates it when
 * forced, over a day old, idle too long or unusable. Each DoReliableCall variant runs the caller's
 * delegate once. After a socket error or a communication error that is not a fault, it invokes the
 * same method by reflection on a fresh cached channel. A global lock, a per-client lock and a
 * per-factory lock guard this static state, and they are nested only in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Authentication;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Class for caching communicational objects like binding, credentials and also channels. 
    /// This enables the channels (that are slow to get initially) to be just fetched from the 
    /// cache and also they are created only when really needed
    /// </summary>
    public class EndpointCache : EndpointHelper
    {
        #region Delegates

        /// <summary>
        /// Delegate shapes for the operations passed to the retry helpers. RMDel returns a value
        /// and RMDelVoid returns nothing; the Out and Ref variants carry out or ref parameters. The
        /// first attempt invokes the delegate on whatever target it was bound to. Only its
        /// MethodInfo is reused on the retry, so the bound method must also be invocable on a
        /// channel of the service contract.
        /// </summary>
        public delegate TR RMDelOut<TR, TP1, TP2, TP3, TP4, TP5, TP6, TP7, TP8, TP9, TP10, TP11>(TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5, TP6 p6, TP7 p7, TP8 p8, TP9 p9, out TP10 p10, out TP11 p11);
        public delegate TR RMDelRef<TR, TP1, TP2>(TP1 p1, ref TP2 p2);
        public delegate TR RMDelRef<TR, TP1, TP2, TP3>(TP1 p1, TP2 p2, ref TP3 p3);
        public delegate void RMDelVoid();
        /// <summary>
        /// The out and ref parameters sit in fixed positions, mostly last. The Out and Ref helpers
        /// copy results back from the reflection argument array by those positions, so reordering
        /// parameters here means changing the indexes in those helpers.
        /// </summary>
        public delegate void RMDelVoidOut<TP1, TP2, TP3>(TP1 p1, out TP2 p2, out TP3 p3);
        public delegate void RMDelVoidRef<TP1, TP2>(TP1 p1, ref TP2 p2);
        public delegate void RMDelVoidRef<TP1, TP2, TP3>(TP1 p1, TP2 p2, ref TP3 p3);
        public delegate void RMDelVoidRef<TP1, TP2, TP3, TP4>(TP1 p1, TP2 p2, TP3 p3, ref TP4 p4);
        public delegate void RMDelVoid<TP>(TP p);
        public delegate void RMDelVoid<TP1, TP2>(TP1 p1, TP2 p2);
        public delegate void RMDelVoid<TP1, TP2, TP3>(TP1 p1, TP2 p2, TP3 p3);
        public delegate TR RMDel<TR>();
        public delegate TR RMDel<TR, TP>(TP p);
        public delegate TR RMDel<TR, TP1, TP2>(TP1 p1, TP2 p2);
        public delegate TR RMDel<TR, TP1, TP2, TP3>(TP1 p1, TP2 p2, TP3 p3);
        public delegate TR RMDel<TR, TP1, TP2, TP3, TP4>(TP1 p1, TP2 p2, TP3 p3, TP4 p4);
        public delegate TR RMDel<TR, TP1, TP2, TP3, TP4, TP5>(TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5);
        public delegate TR RMDel<TR, TP1, TP2, TP3, TP4, TP5, TP6>(TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5, TP6 p6);
        public delegate TR RMDel<TR, TP1, TP2, TP3, TP4, TP5, TP6, TP7>(TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5, TP6 p6, TP7 p7);

        #endregion

        #region Private members

        /// <summary>
        /// Global lock guarding DictChannels itself. Whenever both are held it is taken before any
        /// per-client lock. GetFactory, RemoveEndpointChannelsAndFactories and ReleaseAllChannels
        /// hold it for their whole run, and GetLockAndCachedObjects holds it only while looking up
        /// or adding a client.
        /// </summary>
        private static readonly object LockObject = new object();
        /// <summary>
        /// Maps a client identifier to a pair. Item1 is that client's lock object and Item2 is that
        /// client's cache, keyed by endpoint address plus contract type. Overloads without a client
        /// identifier pass the empty string and so share one default client. Entries are created
        /// lazily by GetLockAndCachedObjects and leave the map only through ReleaseAllChannels.
        /// </summary>
        private static readonly Dictionary<string, Tuple<object, Dictionary<EndpointIdentifier, CachedObjects>>> DictChannels = new Dictionary<string, Tuple<object, Dictionary<EndpointIdentifier, CachedObjects>>>();

        /// <summary>
        /// Internal class for identifying cached channels
        /// </summary>
        internal class EndpointIdentifier : IEquatable<EndpointIdentifier>
        {
            /// <summary>
            /// Both fields form the key together. The same address used with two contract types
            /// yields two separate entries, each with its own factory and its own cached channel.
            /// </summary>
            internal readonly EndpointAddress EndpointAddress;
            internal readonly Type InterfaceType;

            internal EndpointIdentifier(EndpointAddress address, Type type)
            {
                EndpointAddress = address;
                InterfaceType = type;
            }

            /// <summary>
            /// Uses an exact type check rather than 'is', so an instance of a derived class never
            /// equals an EndpointIdentifier. The typed overload below does the actual field
            /// comparison.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                if (obj.GetType() != typeof(EndpointIdentifier)) return false;
                return Equals((EndpointIdentifier)obj);
            }

            public bool Equals(EndpointIdentifier other)
            {
                if (ReferenceEquals(null, other)) return false;
                if (ReferenceEquals(this, other)) return true;
                // Address equality is delegated to EndpointAddress.Equals, and the contract must
                // be the very same Type object. Equal keys therefore also produce equal hash codes
                // below, as the dictionary requires.
                return other.EndpointAddress.Equals(EndpointAddress) && other.InterfaceType == InterfaceType;
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // Combines both hashes by multiplying by 397 and XOR-ing, inside unchecked so
                    // the multiplication wraps instead of throwing; a null part contributes 0.
                    // Example: an address hash of 2 and a type hash of 5 give (2 * 397) ^ 5 = 794
                    // ^ 5 = 799.
                    return ((EndpointAddress != null ? EndpointAddress.GetHashCode() : 0) * 397) ^ (InterfaceType != null ? InterfaceType.GetHashCode() : 0);
                }
            }

            public static bool operator ==(EndpointIdentifier left, EndpointIdentifier right)
            {
                // Inside this class Equals(left, right) resolves to the static object.Equals. That
                // method handles null operands and then calls the instance Equals, so the operator
                // never recurses into itself, and two null operands compare equal.
                return Equals(left, right);
            }

            public static bool operator !=(EndpointIdentifier left, EndpointIdentifier right)
            {
                return !Equals(left, right);
            }

            public override string ToString()
            {
                // Formatting errors are swallowed, and the text appended so far is returned. A
                // null EndpointAddress, for example, throws when Uri is read and yields an empty
                // string. This keeps log calls that format a key from throwing.
                var sb = new StringBuilder();
                try
                {
                    sb.AppendFormatSafe("EndpointAddress: '{0}', ", EndpointAddress.Uri);
                    sb.AppendFormatSafe("InterfaceType: '{0}'", InterfaceType);
                }
                catch
                {
                    // ignore
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Internal object for the dictionary. This object contains channel factory for specific 
        /// type of endpoint and possibly cached channel for that factory
        /// </summary>
        internal class CachedObjects : IDisposable
        {
            /// <summary>
            /// Also serves as the lock object for this entry's channel, so CloseChannel and
            /// GetUsableChannel are serialized per factory. It is assigned only in the constructor
            /// here, and GetFactory reads it to decide whether a cached entry can be reused.
            /// </summary>
            internal ChannelFactory ChannelFactory;
            /// <summary>
            /// Name recorded when the entry was created. The private GetFactory reuses an entry
            /// only when this matches the endpoint configuration name asked for. Entries created
            /// from a factory or an address string carry an empty Name.
            /// </summary>
            internal readonly string Name;
            /// <summary>
            /// Used only in log messages; the dictionary that owns this entry is already specific
            /// to one client.
            /// </summary>
            internal readonly string ClientIdentifier;

            /// <summary>
            /// DateTime.MaxValue marks that no channel has been created yet. With it,
            /// ChannelOlderThanOneDay computes a negative span and stays false. GetUsableChannel
            /// replaces it with the real creation time.
            /// </summary>
            private DateTime _channelCreatedAt = DateTime.MaxValue;
            /// <summary>
            /// Starts at DateTime.MinValue and is set only after a channel is kept or opened
            /// without exception. Example: if the first channel is created but its open throws,
            /// this stays at MinValue, so the next call finds the channel idle far beyond any limit
            /// and recreates it.
            /// </summary>
            private DateTime _channelLastUsedAt;
            /// <summary>
            /// Default idle limit of 30 minutes. SetMaxIdleTimeSpan may raise it to one day. A
            /// cached channel unused for longer is closed and replaced on the next request.
            /// </summary>
            private TimeSpan _channelMaxIdleTimeSpan = TimeSpan.FromMinutes(30);
            /// <summary>
            /// The single cached channel for this factory. It is null before the first request and
            /// after every CloseChannel, and it is only replaced under the factory lock.
            /// </summary>
            private IClientChannel _channel;

            /// <summary>
            /// SetMaxIdleTimeSpan reads the factory's binding once here, so later changes to that
            /// binding do not alter this entry's idle limit.
            /// </summary>
            internal CachedObjects(ChannelFactory factory, string name, string clientIdentifier)
            {
                ChannelFactory = factory;
                Name = name;
                ClientIdentifier = clientIdentifier;
                SetMaxIdleTimeSpan();
            }

            /// <summary>
            /// Closes a channel that is still held when the entry is collected without Dispose. Any
            /// exception is swallowed, because an exception escaping a finalizer ends the process.
            /// </summary>
            ~CachedObjects()
            {
                try
                {
                    CloseCommunicationObject(_channel);
                }
                catch
                {
                    // ignore
                }
            }

            private bool ChannelMaxIdleTimeReached
            {
                // Strict comparison against the last use. Example, with the 30-minute default:
                // last used at 10:00, a request at 10:31 sees 31 minutes > 30 and the channel is
                // recreated; at exactly 10:30 it is kept.
                get { return DateTime.Now - _channelLastUsedAt > _channelMaxIdleTimeSpan; }
            }

            private bool ChannelOlderThanOneDay
            {
                // Measured from creation, not from last use, so this limit applies however busy
                // the channel is. A channel used every minute is still replaced once it is more
                // than 24 hours old.
                get { return DateTime.Now - _channelCreatedAt > TimeSpan.FromDays(1); }
            }
            private TimeSpan MaxIdleTime
            {
                get { return _channelMaxIdleTimeSpan; }

            }

            public override string ToString()
            {
                var sb = new StringBuilder();
                // Swallows formatting errors like the key's ToString does, so a closed factory or
                // a missing channel cannot break a log line. The null-conditional gives a null
                // state when no channel is cached.
                try
                {
                    sb.AppendFormatSafe("Name: '{0}', ", Name);
                    sb.AppendFormatSafe("#Channel created at: '{0}', ", _channelCreatedAt);
                    sb.AppendFormatSafe("#ChannelFactory state: '{0}', ", ChannelFactory.State);
                    sb.AppendFormatSafe("#Channel state: '{0}'", _channel?.State);
                }
                catch
                {
                    // ignore
                }
                return sb.ToString();
            }

            public void Dispose()
            {
                // Closes only the cached channel, with a zero timeout; the factory itself stays
                // referenced in ChannelFactory. Suppressing finalization afterwards stops the
                // finalizer from trying to close the channel a second time.
                CloseChannel(TimeSpan.Zero);
                GC.SuppressFinalize(this);
            }

            internal void CloseChannel(TimeSpan closeTimeout)
            {
                // Locking on the factory serializes this with GetUsableChannel. Monitor locks are
                // re-entrant, so GetUsableChannel can call this while it already holds the same
                // lock.
                lock (ChannelFactory)
                {                    
                    CloseCommunicationObject(_channel, closeTimeout);
                    // Clearing the field is what makes the next GetUsableChannel build and open a
                    // fresh channel.
                    _channel = null;
                }
            }

            /// <summary>
            /// Returns the cached channel after deciding whether to keep it, or creates and opens a
            /// new one. The whole decision runs under the factory lock, so two threads sharing an
            /// entry never both create a channel. T must be the factory's contract: if
            /// ChannelFactory is not a ChannelFactory&lt;T&gt;, no channel is created and
            /// OpenChannel throws on the null channel.
            /// </summary>
            internal T GetUsableChannel<T>(TimeSpan openTimeout, bool forceCreateNewChannel)
            {
                lock (ChannelFactory)
                {
                    try
                    {
                        if (_channel != null)
                        {
                            // State is captured before the checks only so that the unusable-state
                            // message below can report it.
                            var state = _channel.State;
                            bool older = ChannelOlderThanOneDay;
                            bool maxIdle = ChannelMaxIdleTimeReached;
                            // The checks run in priority order and at most one of them fires:
                            // forced recreation, then age over one day, then idle time over the
                            // limit, then a state that IsChannelInUsableState rejects. Each branch
                            // closes with a zero timeout and leaves _channel null for the creation
                            // step below.
                            if (forceCreateNewChannel)
                            {
                                Logger.DoLog(
                                    $"GetUsableChannel(ClientIdentifier='{ClientIdentifier}',Name='{Name}',factory='{GetChannelFactoryInfo(ChannelFactory)}',openTimeout'{openTimeout}', forceCreateNewChannel='true'): Recreating channel.");

                                CloseChannel(TimeSpan.Zero);
                            }
                            else if (older)
                            {
                                Logger.DoLog(
                                    $"GetUsableChannel(ClientIdentifier='{ClientIdentifier}',Name='{Name}',factory='{GetChannelFactoryInfo(ChannelFactory)}',openTimeout'{openTimeout}', forceCreateNewChannel='false'): Recreating channel since it was older than a day.");

                                CloseChannel(TimeSpan.Zero);
                            }
                            else if (maxIdle)
                            {
                                Logger.DoLog(string.Format(
                                    "GetUsableChannel(ClientIdentifier='{0}',Name='{1}',factory='{2}',openTimeout'{3}', forceCreateNewChannel='false'): Recreating channel since it was last used more than {4} ago.",
                                    ClientIdentifier, Name, GetChannelFactoryInfo(ChannelFactory), openTimeout, MaxIdleTime));

                                CloseChannel(TimeSpan.Zero);
                            }
                            else if (!IsChannelInUsableState(_channel))
                            {
                                Logger.DoLog(
                                    $"GetUsableChannel(ClientIdentifier='{ClientIdentifier}',Name='{Name}',factory='{GetChannelFactoryInfo(ChannelFactory)}',openTimeout'{openTimeout}', forceCreateNewChannel='false'): Recreating channel since it was {state}.");

                                CloseChannel(TimeSpan.Zero);
                            }
                        }

                        // One timestamp serves as both creation time and last-use time, so a new
                        // channel starts with matching values.
                        var now = DateTime.Now;
                        if (_channel == null)
                        {
                            // The as-cast yields null when the cached factory was built for a
                            // contract other than T. In that case _channel stays null and
                            // OpenChannel throws.
                            var theFactory = ChannelFactory as ChannelFactory<T>;
                            if (theFactory != null)
                            {
                                // CreateChannel returns the contract proxy. Viewing it as
                                // IClientChannel exposes State and Open, which the checks above
                                // and OpenChannel rely on.
                                _channel = theFactory.CreateChannel() as IClientChannel;
                                _channelCreatedAt = now;
                                Logger.DoLog(
                                    $"GetUsableChannel(ClientIdentifier='{ClientIdentifier}',Name='{Name}',factory='{GetChannelFactoryInfo(ChannelFactory)}',openTimeout'{openTimeout}': Creating new channel.");
                            }
                            // The open runs under the factory lock, including OpenChannel's one
                            // retry. A slow open therefore blocks other callers on this same entry
                            // for that time, but not callers using other entries.
                            OpenChannel(openTimeout);
                        }

                        // The last-use time is refreshed only when no exception occurred. On
                        // failure the catch logs and rethrows, and the timestamp keeps its
                        // previous value.
                        _channelLastUsedAt = now;
                        if (_channelCreatedAt == DateTime.MaxValue)
                            _channelCreatedAt = now;

                    }
                    catch (Exception ex)
                    {
                        // Logged at Warn and rethrown unchanged. A channel whose open failed stays
                        // in _channel and is judged again by the checks on the next call.
                        Logger.DoLog(Logger.LogLevel.Warn, string.Format("GetChannel(ClientIdentifier='{0}',Name='{1}',factory='{2}',openTimeout'{3}: Got exception: {4}", ClientIdentifier, Name, GetChannelFactoryInfo(ChannelFactory), openTimeout, ex));
                        throw;
                    }

                    // The cast relies on the proxy from ChannelFactory<T>.CreateChannel
                    // implementing T.
                    return (T)_channel;
                }

            }

            /// <summary>
            /// Opens _channel and retries once after a TimeoutException or a
            /// CommunicationException, unless the channel has faulted. A zero timeout selects the
            /// parameterless Open, which uses the channel's configured open timeout.
            /// </summary>
            private void OpenChannel(TimeSpan openTimeout)
            {
                if (_channel == null)
                    throw new Exception("Null channel cannot be opened");
                int attempts = 0;
                while (true)
                {
                    try
                    {
                        if (openTimeout == TimeSpan.Zero)
                            _channel.Open();
                        else
                            _channel.Open(openTimeout);
                        // attempts is 1 only when this success followed exactly one failed
                        // attempt.
                        if (attempts == 1)
                            Logger.DoLog("OpenChannel succeeded now after retry");
                        break;
                    }
                    catch (TimeoutException ex)
                    {
                        // Only the first timeout is logged here; a failure on the retry propagates
                        // to GetUsableChannel, which logs it.
                        if (attempts == 0)
                            Logger.DoLog("OpenChannel got TimeoutException, trying once more : " + ex);
                        try
                        {
                            // Doubles the timeout for the retry, so 10 s becomes 20 s. A zero
                            // timeout stays zero, so the retry again uses the parameterless Open.
                            // TimeSpan.Add throws OverflowException near TimeSpan.MaxValue; that
                            // is ignored and the previous timeout is reused.
                            openTimeout = openTimeout.Add(openTimeout);
                        }
                        catch (Exception)
                        {
                            // ignore
                        }

                        attempts++;
                        // The rethrow keeps the original TimeoutException. A faulted channel is
                        // not retried because a faulted communication object cannot be opened
                        // again.
                        if (attempts > 1 || _channel.State == CommunicationState.Faulted)
                            throw;
                    }
                    catch (CommunicationException ex)
                    {
                        // ThrowSecurityNegotiationExceptionIfClientCertificateMissing gets the
                        // chance to throw its own exception first. If it returns, the same
                        // once-only retry rule as for timeouts applies, but without changing the
                        // timeout.
                        ThrowSecurityNegotiationExceptionIfClientCertificateMissing(ex);

                        attempts++;
                        if (attempts > 1 || _channel.State == CommunicationState.Faulted)
                            throw;
                    }
                }
            }

            /// <summary>
            /// Chooses the idle limit from the factory's binding. Example: a WSHttpBinding with
            /// reliable session enabled and an InactivityTimeout of 10 minutes gets one day. The
            /// same binding with 2 hours, or with reliable session off, keeps 30 minutes.
            /// NetTcpBinding follows the same rule, and NetNamedPipeBinding and NetMsmqBinding get
            /// one day unconditionally. A null factory or binding keeps 30 minutes.
            /// </summary>
            private void SetMaxIdleTimeSpan()
            {
                if (ChannelFactory == null)
                    return;

                var binding = ChannelFactory.Endpoint.Binding as WSHttpBinding;
                if (binding != null)
                {
                    if (binding.ReliableSession.Enabled && binding.ReliableSession.InactivityTimeout <= TimeSpan.FromHours(1))
                    {
                        _channelMaxIdleTimeSpan = TimeSpan.FromDays(1);
                    }
                }
                else
                {
                    var tcpBinding = ChannelFactory.Endpoint.Binding as NetTcpBinding;
                    if (tcpBinding != null)
                    {
                        if (tcpBinding.ReliableSession.Enabled && tcpBinding.ReliableSession.InactivityTimeout <= TimeSpan.FromHours(1))
                        {
                            _channelMaxIdleTimeSpan = TimeSpan.FromDays(1);
                        }
                    }
                    else if (ChannelFactory.Endpoint.Binding is NetNamedPipeBinding)
                    {
                        _channelMaxIdleTimeSpan = TimeSpan.FromDays(1);
                    }
                    else if (ChannelFactory.Endpoint.Binding is NetMsmqBinding)
                    {
                        _channelMaxIdleTimeSpan = TimeSpan.FromDays(1);
                    }
                    else
                    {
                        var customBinding = ChannelFactory.Endpoint.Binding as CustomBinding;
                        if (customBinding != null)
                        {
                            // Find returns null when the custom binding has no reliable session
                            // element; that case, and any other binding type, keeps the 30-minute
                            // default.
                            var element = customBinding.CreateBindingElements().Find<ReliableSessionBindingElement>();
                            if (element != null && element.InactivityTimeout <= TimeSpan.FromHours(1))
                                _channelMaxIdleTimeSpan = TimeSpan.FromDays(1);
                        }
                    }
                }
            }
        }

        #endregion

        #region DoReliableCall implementations

        /// <summary>
        /// Overloads without a client identifier use the empty string and so share the default
        /// client's cache with every other such call.
        /// </summary>
        public static TR DoReliableCall<TR, TService>(string endpoint, RMDel<TR> method, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            return DoReliableCall<TR, TService>(string.Empty, endpoint, method, openTimeout, sendTimeout);
        }


        /// <summary>
        /// Resolves to the three-argument overload, which passes null timeouts; the retry path then
        /// applies its own defaults.
        /// </summary>
        public static TR DoReliableCall<TR, TService>(string endpoint, RMDel<TR> method)
        {
            return DoReliableCall<TR, TService>(string.Empty, endpoint, method);
        }

        public static TR DoReliableCall<TR, TService>(string clientIdentifier, string endpoint, RMDel<TR> method)
        {
            return DoReliableCall<TR, TService>(clientIdentifier, endpoint, method, null, null);
        }

        public static TR DoReliableCall<TR, TService>(string clientIdentifier, string endpoint, RMDel<TR> method, TimeSpan? openTimeout, TimeSpan? sendTimeout)
        {
            return DoReliableCall<TR, TService>(clientIdentifier, endpoint, method, openTimeout, sendTimeout, false);
        }

        /// <summary>
        /// Runs the operation once through the delegate as given. On a SocketException, or a
        /// CommunicationException that is not a FaultException, it fetches a fresh channel from the
        /// cache and invokes the delegate's MethodInfo on it by reflection. A failure of that
        /// retry, or any other exception on the first try, goes to the caller. FaultException is
        /// excluded because it carries a reply from the service.
        /// </summary>
        public static TR DoReliableCall<TR, TService>(string clientIdentifier, string endpoint, RMDel<TR> method, TimeSpan? openTimeout, TimeSpan? sendTimeout, bool securityEnabled)
        {
            var attempts = 0; 
            while(true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method();
                    }
                    // The timeout defaults matter only to the retry, since the first attempt uses
                    // whatever channel the delegate was bound to: 10 s to open and 1 minute to
                    // send.
                    if (openTimeout == null)
                        openTimeout = TimeSpan.FromSeconds(10);

                    if (sendTimeout == null)
                        sendTimeout = TimeSpan.FromMinutes(1);

                    // Positional arguments: close timeout 10 s, receive timeout TimeSpan.MaxValue,
                    // reliable false, forceCreateNewChannel true. The retry therefore always
                    // discards any cached channel for this endpoint and contract and opens a new
                    // one. The timeouts and the security flag only take effect if GetFactory has
                    // to create the factory.
                    var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true, securityEnabled);
                    // Invoking method.Method with the new channel as the target replaces the
                    // delegate's original target. Reflection wraps any exception from the
                    // operation in a TargetInvocationException, which the catch unwraps.
                    return (TR)method.Method.Invoke(channel, null);
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    // Unwrapping lets both the retry test and the final throw see the service
                    // exception instead of the reflection wrapper. A direct delegate call on the
                    // first attempt does not add this wrapper.
                    if (e is TargetInvocationException && e.InnerException!=null)
                    {
                        exToCatch = e.InnerException;
                    }
                    // Runs before the retry test, so this helper can end the loop with its own
                    // exception before any retry is attempted.
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    // Example: EndpointNotFoundException and CommunicationObjectFaultedException
                    // both derive from CommunicationException, so they are retried once. A
                    // FaultException<T> from the service, a TimeoutException or an
                    // ArgumentException is thrown at once.
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        // attempts only moves from 0 to 1, so each call makes at most two
                        // attempts.
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }
                    // The unwrapped exception is thrown as is, both when the retry failed and when
                    // the exception was never retryable.
                    throw exToCatch;
                }
                break;
            }
        }

        public static TR DoReliableCall<TR, TService, TP>(string endpoint, RMDel<TR, TP> method, TP p1, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            return DoReliableCall<TR, TService, TP>(string.Empty, endpoint, method, p1, openTimeout, sendTimeout);
        }

        public static TR DoReliableCall<TR, TService, TP>(string endpoint, RMDel<TR, TP> method, TP p1)
        {
            return DoReliableCall<TR, TService, TP>(string.Empty, endpoint, method, p1, null, null);
        }

        /// <summary>
        /// Lets callers turn security on for a factory the retry may create, while keeping the
        /// default timeouts.
        /// </summary>
        public static TR DoReliableCall<TR, TService, TP>(string clientIdentifier, string endpoint, RMDel<TR, TP> method, TP p1, bool securityEnabled)
        {
            return DoReliableCall<TR, TService, TP>(clientIdentifier, endpoint, method, p1, null, null, securityEnabled);
        }

        public static TR DoReliableCall<TR, TService, TP>(string clientIdentifier, string endpoint, RMDel<TR, TP> method, TP p1, TimeSpan? openTimeout, TimeSpan? sendTimeout, bool securityEnabled)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        // The first call goes through the caller's delegate, so the endpoint
                        // string and timeouts are consulted only if a retry happens.
                        return method(p1);
                    }
                    if (openTimeout == null)
                        openTimeout = TimeSpan.FromSeconds(10);

                    if (sendTimeout == null)
                        sendTimeout = TimeSpan.FromMinutes(1);

                    // securityEnabled is forwarded only here, and it affects the outcome only when
                    // GetFactory creates a new factory for this endpoint and contract.
                    var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true,securityEnabled);
                    // p1 is boxed into the argument array, so the retry sends the same value the
                    // first attempt received.
                    return (TR)method.Method.Invoke(channel, new object[] { p1 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
                break;
            }
        }

        /// <summary>
        /// Same as the overload above with securityEnabled false; calls that omit the flag bind
        /// here.
        /// </summary>
        public static TR DoReliableCall<TR, TService, TP>(string clientIdentifier, string endpoint, RMDel<TR, TP> method, TP p1, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            return DoReliableCall<TR, TService, TP>(clientIdentifier, endpoint, method, p1, openTimeout, sendTimeout, false);
        }

        /// <summary>
        /// Retry variant for a caller-supplied factory. The retry asks the cache for a channel with
        /// a zero open timeout and without forcing recreation. GetChannel then uses the binding's
        /// OpenTimeout, and GetUsableChannel keeps the cached channel unless one of its checks
        /// replaces it.
        /// </summary>
        public static TR DoReliableCall<TR, TService>(string clientIdentifier, string endpoint, RMDel<TR> method, ChannelFactory<TService> factory)
        {
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method();
                    }

                    // The LogLevel argument only sets the level at which GetChannel logs a
                    // failure.
                    var channel = GetChannel<TService>(clientIdentifier, factory, Logger.LogLevel.Warn);
                    return (TR)method.Method.Invoke(channel, null);
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
                break;
            }
        }

        /// <summary>
        /// One-argument form of the factory variant above, with the same non-forced retry. The
        /// channel is looked up by the factory's address and TService, so an existing entry for
        /// that key supplies its own factory.
        /// </summary>
        public static TR DoReliableCall<TR, TService, TP>(string clientIdentifier, string endpoint, RMDel<TR, TP> method, TP p1, ChannelFactory<TService> factory)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1);
                    }

                    var channel = GetChannel<TService>(clientIdentifier, factory, Logger.LogLevel.Warn);
                    return (TR)method.Method.Invoke(channel, new object[] { p1 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
                break;
            }
        }

        /// <summary>
        /// The endpoint overloads from here on take no securityEnabled flag. The eight-argument
        /// GetChannel passes false, so a factory created during their retry has security off.
        /// </summary>
        public static TR DoReliableCall<TR, TService, TP1, TP2>(string clientIdentifier, string endpoint, RMDel<TR, TP1, TP2> method, TP1 p1, TP2 p2, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2);
                    }
                    if (openTimeout == null)
                        openTimeout = TimeSpan.FromSeconds(10);

                    if (sendTimeout == null)
                        sendTimeout = TimeSpan.FromMinutes(1);

                    var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                    // Arguments are packed in declaration order. Invoke binds them by position, so
                    // the method behind the delegate must take exactly these two parameters in
                    // this order.
                    return (TR)method.Method.Invoke(channel, new object[] { p1, p2 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
                break;
            }
        }

        /// <summary>
        /// Three-argument form of the same endpoint retry pattern.
        /// </summary>
        public static TR DoReliableCall<TR, TService, TP1, TP2, TP3>(string clientIdentifier, string endpoint, RMDel<TR, TP1, TP2, TP3> method, TP1 p1, TP2 p2, TP3 p3, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, p3);
                    }
                    if (openTimeout == null)
                        openTimeout = TimeSpan.FromSeconds(10);

                    if (sendTimeout == null)
                        sendTimeout = TimeSpan.FromMinutes(1);

                    var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                    return (TR)method.Method.Invoke(channel, new object[] { p1, p2, p3 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Four-argument form of the same endpoint retry pattern.
        /// </summary>
        public static TR DoReliableCall<TR, TService, TP1, TP2, TP3, TP4>(string clientIdentifier, string endpoint, RMDel<TR, TP1, TP2, TP3, TP4> method, TP1 p1, TP2 p2, TP3 p3, TP4 p4, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, p3, p4);
                    }
                    if (openTimeout == null)
                        openTimeout = TimeSpan.FromSeconds(10);

                    if (sendTimeout == null)
                        sendTimeout = TimeSpan.FromMinutes(1);

                    var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                    return (TR)method.Method.Invoke(channel, new object[] { p1, p2, p3, p4 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Five-argument form of the same endpoint retry pattern.
        /// </summary>
        public static TR DoReliableCall<TR, TService, TP1, TP2, TP3, TP4, TP5>(string clientIdentifier, string endpoint, RMDel<TR, TP1, TP2, TP3, TP4, TP5> method, TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, p3, p4, p5);
                    }
                    if (openTimeout == null)
                        openTimeout = TimeSpan.FromSeconds(10);

                    if (sendTimeout == null)
                        sendTimeout = TimeSpan.FromMinutes(1);

                    var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                    return (TR)method.Method.Invoke(channel, new object[] { p1, p2, p3, p4, p5 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Seven-argument form of the same endpoint retry pattern.
        /// </summary>
        public static TR DoReliableCall<TR, TService, TP1, TP2, TP3, TP4, TP5, TP6, TP7>(string clientIdentifier, string endpoint, RMDel<TR, TP1, TP2, TP3, TP4, TP5, TP6, TP7> method, TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5, TP6 p6, TP7 p7, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, p3, p4, p5, p6, p7);
                    }
                    if (openTimeout == null)
                        openTimeout = TimeSpan.FromSeconds(10);

                    if (sendTimeout == null)
                        sendTimeout = TimeSpan.FromMinutes(1);

                    var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                    return (TR)method.Method.Invoke(channel, new object[] { p1, p2, p3, p4, p5, p6, p7 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }


        [Obsolete("This method does not work in case a retry must be done")]
        public static TR DoReliableCallGetter<TR, TService>(string clientIdentifier, string endpoint, Func<TR> property, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            // The retry passes no arguments and uses the channel as the target of property.Method.
            // It can therefore only return a value when that MethodInfo is a parameterless
            // instance method that is callable on a TService channel.
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return property();
                    }
                    if (openTimeout == null)
                        openTimeout = TimeSpan.FromSeconds(10);

                    if (sendTimeout == null)
                        sendTimeout = TimeSpan.FromMinutes(1);

                    var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                    return (TR)property.Method.Invoke(channel, null);
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Out variant. p10 and p11 are given default values first because C# forbids reading an
        /// out parameter before it is assigned, and the retry reads both of them to build its
        /// argument array.
        /// </summary>
        public static TR DoReliableCallOut<TR, TService, TP1, TP2, TP3, TP4, TP5, TP6, TP7, TP8, TP9, TP10, TP11>(string clientIdentifier, string endpoint, RMDelOut<TR, TP1, TP2, TP3, TP4, TP5, TP6, TP7, TP8, TP9, TP10, TP11> method, TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5, TP6 p6, TP7 p7, TP8 p8, TP9 p9, out TP10 p10, out TP11 p11, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            p10 = default(TP10);
            p11 = default(TP11);
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, p3, p4, p5, p6, p7, p8, p9, out p10, out p11);
                    }
                    if (openTimeout == null)
                        openTimeout = TimeSpan.FromSeconds(10);

                    if (sendTimeout == null)
                        sendTimeout = TimeSpan.FromMinutes(1);

                    var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                    // Invoke writes out and ref results back into the array it receives. Indexes 9
                    // and 10 are the tenth and eleventh parameters, which are copied to the
                    // caller's out variables afterwards.
                    var parms = new object[] { p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11 };
                    var res = (TR)method.Method.Invoke(channel, parms);
                    p10 = (TP10)parms[9];
                    p11 = (TP11)parms[10];
                    return res;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// p2 is a ref parameter. The retry sends whatever value p2 holds after the failed first
        /// attempt, including any assignment the operation made before throwing.
        /// </summary>
        public static TR DoReliableCallRef<TR, TService, TP1, TP2>(string clientIdentifier, string endpoint, RMDelRef<TR, TP1, TP2> method, TP1 p1, ref TP2 p2, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, ref p2);
                    }
                    if (openTimeout == null)
                        openTimeout = TimeSpan.FromSeconds(10);

                    if (sendTimeout == null)
                        sendTimeout = TimeSpan.FromMinutes(1);

                    var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                    var parms = new object[] { p1, p2 };
                    var res = (TR)method.Method.Invoke(channel, parms);
                    // Copies the possibly updated ref value from the reflection array back to the
                    // caller's variable.
                    p2 = (TP2)parms[1];
                    return res;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }
                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Same as above with the ref parameter in third position; after Invoke it is read back
        /// from index 2.
        /// </summary>
        public static TR DoReliableCallRef<TR, TService, TP1, TP2, TP3>(string clientIdentifier, string endpoint, RMDelRef<TR, TP1, TP2, TP3> method, TP1 p1, TP2 p2, ref TP3 p3, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, ref p3);
                    }
                    if (openTimeout == null)
                        openTimeout = TimeSpan.FromSeconds(10);

                    if (sendTimeout == null)
                        sendTimeout = TimeSpan.FromMinutes(1);

                    var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                    var parms = new object[] { p1, p2, p3 };
                    var res = (TR)method.Method.Invoke(channel, parms);
                    p3 = (TP3)parms[2];
                    return res;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }
                    throw exToCatch;
                }

                break;
            }
        }

        #endregion

        #region DoReliableCallVoid implementations

        /// <summary>
        /// Void counterpart: success leaves the loop through break instead of a return, and the
        /// catch either continues for the single retry or throws.
        /// </summary>
        public static void DoReliableCallVoid<TService>(string clientIdentifier, string endpoint, RMDelVoid method, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method();
                    }
                    else
                    {
                        if (openTimeout == null)
                            openTimeout = TimeSpan.FromSeconds(10);

                        if (sendTimeout == null)
                            sendTimeout = TimeSpan.FromMinutes(1);

                        var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        method.Method.Invoke(channel, null);
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }


        /// <summary>
        /// Takes non-nullable timeouts, which reach GetChannel unchanged on the retry. A
        /// TimeSpan.Zero open timeout makes the cache fall back to the binding's OpenTimeout when
        /// opening the channel.
        /// </summary>
        public static void DoReliableCallVoid<TService>(string clientIdentifier, string endpoint, RMDelVoid method, TimeSpan openTimeout, TimeSpan sendTimeout, bool securityEnabled)
        {
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method();
                    }
                    else
                    {
                        var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout, false, true, securityEnabled);
                        method.Method.Invoke(channel, null);
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }
        
        /// <summary>
        /// One-argument void form. Its log text reports the attempt count before it is incremented,
        /// which is 0 on the only retry.
        /// </summary>
        public static void DoReliableCallVoid<TService, TP>(string clientIdentifier, string endpoint, RMDelVoid<TP> method, TP p1, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1);
                    }
                    else
                    {
                        if (openTimeout == null)
                            openTimeout = TimeSpan.FromSeconds(10);

                        if (sendTimeout == null)
                            sendTimeout = TimeSpan.FromMinutes(1);

                        var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);

                        method.Method.Invoke(channel, new object[] { p1 });
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// Two-argument void form of the same pattern.
        /// </summary>
        public static void DoReliableCallVoid<TService, TP1, TP2>(string clientIdentifier, string endpoint, RMDelVoid<TP1, TP2> method, TP1 p1, TP2 p2, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, p2);
                    }
                    else
                    {
                        if (openTimeout == null)
                            openTimeout = TimeSpan.FromSeconds(10);

                        if (sendTimeout == null)
                            sendTimeout = TimeSpan.FromMinutes(1);

                        var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        method.Method.Invoke(channel, new object[] { p1, p2 });
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// Three-argument void form of the same pattern.
        /// </summary>
        public static void DoReliableCallVoid<TService, TP1, TP2, TP3>(string clientIdentifier, string endpoint, RMDelVoid<TP1, TP2, TP3> method, TP1 p1, TP2 p2, TP3 p3, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, p2, p3);
                    }
                    else
                    {
                        if (openTimeout == null)
                            openTimeout = TimeSpan.FromSeconds(10);

                        if (sendTimeout == null)
                            sendTimeout = TimeSpan.FromMinutes(1);

                        var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        method.Method.Invoke(channel, new object[] { p1, p2, p3 });
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// p2 and p3 get defaults first. C# requires out parameters to be assigned before a normal
        /// return and forbids reading them earlier, and the retry reads both of them to fill parms.
        /// </summary>
        public static void DoReliableCallVoidOut<TService, TP1, TP2, TP3>(string clientIdentifier, string endpoint, RMDelVoidOut<TP1, TP2, TP3> method, TP1 p1, out TP2 p2, out TP3 p3, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            p2 = default(TP2);
            p3 = default(TP3);
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, out p2, out p3);
                    }
                    else
                    {
                        if (openTimeout == null)
                            openTimeout = TimeSpan.FromSeconds(10);

                        if (sendTimeout == null)
                            sendTimeout = TimeSpan.FromMinutes(1);

                        var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        var parms = new object[] { p1, p2, p3 };
                        method.Method.Invoke(channel, parms);
                        // After a successful retry the out values are taken from the array that
                        // Invoke updated.
                        p2 = (TP2)parms[1];
                        p3 = (TP3)parms[2];
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }
                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// Void form with a ref second parameter; the retry reads the updated value back from index
        /// 1.
        /// </summary>
        public static void DoReliableCallVoidRef<TService, TP1, TP2>(string clientIdentifier, string endpoint, RMDelVoidRef<TP1, TP2> method, TP1 p1, ref TP2 p2, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, ref p2);
                    }
                    else
                    {
                        if (openTimeout == null)
                            openTimeout = TimeSpan.FromSeconds(10);

                        if (sendTimeout == null)
                            sendTimeout = TimeSpan.FromMinutes(1);

                        var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        var parms = new object[] { p1, p2 };
                        method.Method.Invoke(channel, parms);
                        p2 = (TP2)parms[1];
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// Void form with a ref third parameter, read back from index 2 after the retry.
        /// </summary>
        public static void DoReliableCallVoidRef<TService, TP1, TP2, TP3>(string clientIdentifier, string endpoint, RMDelVoidRef<TP1, TP2, TP3> method, TP1 p1, TP2 p2, ref TP3 p3, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, p2, ref p3);
                    }
                    else
                    {
                        if (openTimeout == null)
                            openTimeout = TimeSpan.FromSeconds(10);

                        if (sendTimeout == null)
                            sendTimeout = TimeSpan.FromMinutes(1);

                        var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        var parms = new object[] { p1, p2, p3 };
                        method.Method.Invoke(channel, parms);
                        p3 = (TP3)parms[2];
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// Void form with a ref fourth parameter, read back from index 3 after the retry.
        /// </summary>
        public static void DoReliableCallVoidRef<TService, TP1, TP2, TP3, TP4>(string clientIdentifier, string endpoint, RMDelVoidRef<TP1, TP2, TP3, TP4> method, TP1 p1, TP2 p2, TP3 p3, ref TP4 p4, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null)
        {
            CheckMethodType(method.Method, typeof(TService));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, p2, p3, ref p4);
                    }
                    else
                    {
                        if (openTimeout == null)
                            openTimeout = TimeSpan.FromSeconds(10);

                        if (sendTimeout == null)
                            sendTimeout = TimeSpan.FromMinutes(1);

                        var channel = GetChannel<TService>(clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds(10), TimeSpan.MaxValue, sendTimeout.Value, false, true);
                        var parms = new object[] { p1, p2, p3, p4 };
                        method.Method.Invoke(channel, parms);
                        p4 = (TP4)parms[3];
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoid(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        #endregion

        #region DoReliableCallFactory implementations

        /// <summary>
        /// Factory variant: the retry forces a new channel from the cache for this factory, with a
        /// 10-second open timeout. This overload alone pauses before retrying.
        /// </summary>
        public static TR DoReliableCallFactory<TR, T>(string clientIdentifier, RMDel<TR> method, ChannelFactory<T> factory)
        {
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method();
                    }

                    // The cache is looked up by the factory's endpoint address and T. If an entry
                    // for that key already exists, it keeps its own factory, so the new channel
                    // may come from a ChannelFactory instance other than the one passed in.
                    var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                    return (TR)method.Method.Invoke(channel, null);
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            // Waits 100 ms so the retry does not start immediately after the
                            // failure.
                            System.Threading.Thread.Sleep(100);
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// One-argument factory form; the retry forces a new channel, unlike the DoReliableCall
        /// overloads that take a factory.
        /// </summary>
        public static TR DoReliableCallFactory<TR, T, TP>(string clientIdentifier, RMDel<TR, TP> method, TP p1, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1);
                    }

                    var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                    return (TR)method.Method.Invoke(channel, new object[] { p1 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Two-argument factory form of the forced-channel retry.
        /// </summary>
        public static TR DoReliableCallFactory<TR, T, TP1, TP2>(string clientIdentifier, RMDel<TR, TP1, TP2> method, TP1 p1, TP2 p2, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2);
                    }

                    var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                    return (TR)method.Method.Invoke(channel, new object[] { p1, p2 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Three-argument factory form of the forced-channel retry.
        /// </summary>
        public static TR DoReliableCallFactory<TR, T, TP1, TP2, TP3>(string clientIdentifier, RMDel<TR, TP1, TP2, TP3> method, TP1 p1, TP2 p2, TP3 p3, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, p3);
                    }

                    var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                    return (TR)method.Method.Invoke(channel, new object[] { p1, p2, p3 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Four-argument factory form of the forced-channel retry.
        /// </summary>
        public static TR DoReliableCallFactory<TR, T, TP1, TP2, TP3, TP4>(string clientIdentifier, RMDel<TR, TP1, TP2, TP3, TP4> method, TP1 p1, TP2 p2, TP3 p3, TP4 p4, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, p3, p4);
                    }

                    var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                    return (TR)method.Method.Invoke(channel, new object[] { p1, p2, p3, p4 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Five-argument factory form of the forced-channel retry.
        /// </summary>
        public static TR DoReliableCallFactory<TR, T, TP1, TP2, TP3, TP4, TP5>(string clientIdentifier, RMDel<TR, TP1, TP2, TP3, TP4, TP5> method, TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, p3, p4, p5);
                    }

                    var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                    return (TR)method.Method.Invoke(channel, new object[] { p1, p2, p3, p4, p5 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Seven-argument factory form of the forced-channel retry.
        /// </summary>
        public static TR DoReliableCallFactory<TR, T, TP1, TP2, TP3, TP4, TP5, TP6, TP7>(string clientIdentifier, RMDel<TR, TP1, TP2, TP3, TP4, TP5, TP6, TP7> method, TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5, TP6 p6, TP7 p7, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, p3, p4, p5, p6, p7);
                    }

                    var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                    return (TR)method.Method.Invoke(channel, new object[] { p1, p2, p3, p4, p5, p6, p7 });
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        #endregion

        #region DoReliableCallVoidFactory implementations

        /// <summary>
        /// Void factory form: a success breaks out of the loop, and a retryable first failure
        /// forces a new channel from the cache for this factory.
        /// </summary>
        public static void DoReliableCallVoidFactory<T>(string clientIdentifier, RMDelVoid method, ChannelFactory<T> factory)
        {
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method();
                    }
                    else
                    {
                        var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        method.Method.Invoke(channel, null);
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoidFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// One-argument void factory form of the same pattern.
        /// </summary>
        public static void DoReliableCallVoidFactory<T, P>(string clientIdentifier, RMDelVoid<P> method, P p1, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1);
                    }
                    else
                    {
                        var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        method.Method.Invoke(channel, new object[] { p1 });
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoidFactory(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// Ref factory form; the ref value is read back from index 1 of the reflection array after
        /// a successful retry.
        /// </summary>
        public static TR DoReliableCallRefFactory<TR, T, TP1, TP2>(string clientIdentifier, RMDelRef<TR, TP1, TP2> method, TP1 p1, ref TP2 p2, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, ref p2);
                    }

                    var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                    var parms = new object[] { p1, p2 };
                    var res = (TR)method.Method.Invoke(channel, parms);
                    p2 = (TP2)parms[1];
                    return res;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallRefFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Ref factory form with the ref parameter third, read back from index 2.
        /// </summary>
        public static TR DoReliableCallRefFactory<TR, T, TP1, TP2, TP3>(string clientIdentifier, RMDelRef<TR, TP1, TP2, TP3> method, TP1 p1, TP2 p2, ref TP3 p3, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, ref p3);
                    }

                    var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                    var parms = new object[] { p1, p2, p3 };
                    var res = (TR)method.Method.Invoke(channel, parms);
                    p3 = (TP3)parms[2];
                    return res;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallRefFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Two-argument void factory form of the same pattern.
        /// </summary>
        public static void DoReliableCallVoidFactory<T, P1, P2>(string clientIdentifier, RMDelVoid<P1, P2> method, P1 p1, P2 p2, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, p2);
                    }
                    else
                    {
                        var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        method.Method.Invoke(channel, new object[] { p1, p2 });
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoidFactory(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// Void ref factory form. On the retry p2 carries whatever value it holds after the first
        /// attempt, and the updated value is copied back from index 1.
        /// </summary>
        public static void DoReliableCallVoidRefFactory<T, P1, P2>(string clientIdentifier, RMDelVoidRef<P1, P2> method, P1 p1, ref P2 p2, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, ref p2);
                    }
                    else
                    {
                        var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        var parms = new object[] { p1, p2 };
                        method.Method.Invoke(channel, parms);
                        p2 = (P2)parms[1];
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoidRefFactory(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// Void ref factory form with the ref parameter third, copied back from index 2.
        /// </summary>
        public static void DoReliableCallVoidRefFactory<T, P1, P2, P3>(string clientIdentifier, RMDelVoidRef<P1, P2, P3> method, P1 p1, P2 p2, ref P3 p3, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, p2, ref p3);
                    }
                    else
                    {
                        var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        var parms = new object[] { p1, p2, p3 };
                        method.Method.Invoke(channel, parms);
                        p3 = (P3)parms[2];
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoidRefFactory(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// Accepts the non-generic IChannelFactory and casts it to ChannelFactory&lt;T&gt; only on
        /// the retry path. A factory of another type raises InvalidCastException there, which is
        /// not a retryable type and is thrown to the caller.
        /// </summary>
        public static void DoReliableCallVoidRefFactory<T, P1, P2, P3>(string clientIdentifier, RMDelVoidRef<P1, P2, P3> method, P1 p1, P2 p2, ref P3 p3, IChannelFactory factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, p2, ref p3);
                    }
                    else
                    {
                        var channel = GetChannel<T>(clientIdentifier, (ChannelFactory<T>)factory, TimeSpan.FromSeconds(10), true);
                        var parms = new object[] { p1, p2, p3 };
                        method.Method.Invoke(channel, parms);
                        p3 = (P3)parms[2];
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoidRefFactory(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        public static void DoReliableCallVoidRefFactory<T, P1, P2, P3, P4>(string clientIdentifier, RMDelVoidRef<P1, P2, P3, P4> method, P1 p1, P2 p2, P3 p3, ref P4 p4, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, p2, p3, ref p4);
                    }
                    else
                    {
                        var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        var parms = new object[] { p1, p2, p3, p4 };
                        method.Method.Invoke(channel, parms);
                        p4 = (P4)parms[3];
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoidRefFactory(), Retry# {1} got exception: {0}", e, attempts);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        [Obsolete("This method does not work in case a retry must be done")]
        public static TR DoReliableCallGetterFactory<TR, T>(string clientIdentifier, Func<TR> property, ChannelFactory<T> factory)
        {
            // Factory version of DoReliableCallGetter: the retry invokes property.Method with no
            // arguments on a channel forced new from the caller's factory.
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return property();
                    }
                    else
                    {
                        var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        return (TR)property.Method.Invoke(channel, null);
                    }
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCall(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// Reads a property through its getter's MethodInfo on every attempt. The first attempt
        /// uses the channel the caller passes; after a retryable failure it uses a newly forced
        /// channel from the cache. Because reflection is used even on the first try, exceptions
        /// from the getter arrive wrapped and are unwrapped before the retry test.
        /// </summary>
        public static TR DoReliableCallGetterFactory<TR, T>(string clientIdentifier, T channel, PropertyInfo propertyInfo, ChannelFactory<T> factory)
        {
            var attempts = 0;
            while (true)
            {
                try
                {
                    if (attempts > 0)
                    {
                        channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                    }
                    return (TR)propertyInfo.GetGetMethod().Invoke(channel, null);
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallGetterFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        /// <summary>
        /// Out factory form. The defaults make p10 and p11 readable for the argument array; after a
        /// retry they are copied from indexes 9 and 10.
        /// </summary>
        public static TR DoReliableCallOutFactory<TR, T, TP1, TP2, TP3, TP4, TP5, TP6, TP7, TP8, TP9, TP10, TP11>(string clientIdentifier, RMDelOut<TR, TP1, TP2, TP3, TP4, TP5, TP6, TP7, TP8, TP9, TP10, TP11> method, TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5, TP6 p6, TP7 p7, TP8 p8, TP9 p9, out TP10 p10, out TP11 p11, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            p10 = default(TP10);
            p11 = default(TP11);
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        return method(p1, p2, p3, p4, p5, p6, p7, p8, p9, out p10, out p11);
                    }

                    var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                    var parms = new object[] { p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11 };
                    var res = (TR)method.Method.Invoke(channel, parms);
                    p10 = (TP10)parms[9];
                    p11 = (TP11)parms[10];
                    return res;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallOutFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }

                break;
            }
        }

        /// <summary>
        /// Void out factory form. After a retry p2 and p3 are copied from indexes 1 and 2 of the
        /// array Invoke updated.
        /// </summary>
        public static void DoReliableCallVoidOutFactory<T, P1, P2, P3>(string clientIdentifier, RMDelVoidOut<P1, P2, P3> method, P1 p1, out P2 p2, out P3 p3, ChannelFactory<T> factory)
        {
            CheckMethodType(method.Method, typeof(T));
            var attempts = 0;
            p2 = default(P2);
            p3 = default(P3);
            while (true)
            {
                try
                {
                    if (attempts == 0)
                    {
                        method(p1, out p2, out p3);
                    }
                    else
                    {
                        var channel = GetChannel<T>(clientIdentifier, factory, TimeSpan.FromSeconds(10), true);
                        var parms = new object[] { p1, p2, p3 };
                        method.Method.Invoke(channel, parms);
                        p2 = (P2)parms[1];
                        p3 = (P3)parms[2];
                    }
                    break;
                }
                catch (Exception e)
                {
                    Exception exToCatch = e;
                    if (e is TargetInvocationException && e.InnerException != null)
                    {
                        exToCatch = e.InnerException;
                    }
                    ThrowSecurityNegotiationExceptionIfClientCertificateMissing(exToCatch);
                    if (exToCatch is SocketException || (exToCatch is CommunicationException && (!(exToCatch is FaultException))))
                    {
                        if (attempts == 0)
                        {
                            Logger.DoLog("DoReliableCallVoidOutFactory(), got exception at first call, now retrying once. Exception: {0}", e);
                            attempts++;
                            continue;
                        }
                    }

                    throw exToCatch;
                }
            }
        }

        #endregion

        #region GetChannel implementations

        /// <summary>
        /// Uses a zero open timeout, which the core overload replaces with the binding's
        /// OpenTimeout, and never forces a new channel.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, Logger.LogLevel level = Logger.LogLevel.Warn)
        {
            return GetChannel(clientIdentifier, factory, TimeSpan.Zero, false, level);
        }

        public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout, Logger.LogLevel level = Logger.LogLevel.Warn)
        {
            return GetChannel(clientIdentifier, factory, openTimeout, false, level);
        }

        /// <summary>
        /// Fixed Warn level. This is the overload the forced-channel retries call with their
        /// 10-second open timeout.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel)
        {
            return GetChannel(clientIdentifier, factory, openTimeout, forceCreateNewChannel, Logger.LogLevel.Warn);
        }

        /// <summary>
        /// Core lookup. Under the client's lock it finds or creates the entry for the factory's
        /// endpoint address and T. After releasing that lock it lets the entry hand out a channel
        /// under the factory lock, so a slow open on one endpoint does not block lookups for other
        /// endpoints of the same client.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, string strName, ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel, Logger.LogLevel level)
        {
            try
            {
                var type = typeof(T);
                // Example: a zero openTimeout with a binding OpenTimeout of 1 minute opens with 1
                // minute. If the binding is null the zero remains, and OpenChannel calls the
                // parameterless Open.
                if (openTimeout == TimeSpan.Zero)
                {
                    if (factory.Endpoint.Binding != null)
                        openTimeout = factory.Endpoint.Binding.OpenTimeout;
                }

                    
                // The key holds only the address and the contract type. Binding, credentials and
                // strName are not part of it.
                var cacheIdentifier = new EndpointIdentifier(factory.Endpoint.Address, type);
                // GetLockAndCachedObjects takes and releases the global lock, so only the client
                // lock is held below.
                var clientCache = GetLockAndCachedObjects(clientIdentifier);

                CachedObjects channels;
                lock (clientCache.Item1)
                {
                    // get cached objects object or create a new one when needed
                    if (!clientCache.Item2.TryGetValue(cacheIdentifier, out channels))
                    {
                        // When an entry already exists, the factory argument is ignored: that
                        // entry's own ChannelFactory creates the channel, and strName only names
                        // entries created here.
                        channels = new CachedObjects(factory, strName, clientIdentifier);
                        clientCache.Item2.Add(cacheIdentifier, channels);
                        Logger.DoLog($"GetChannel(clientIdentifier='{clientIdentifier}',strName='{strName}',factory='{GetChannelFactoryInfo(factory)}',openTimeout'{openTimeout}', forceCreateNewChannel='{forceCreateNewChannel}'): Creating new channel.");
                    }
                }

                // Called outside the client lock; GetUsableChannel takes the factory lock itself.
                return channels.GetUsableChannel<T>(openTimeout, forceCreateNewChannel);
            }
            catch (Exception ex)
            {
                // Logged at the caller's level and rethrown, so callers still see the original
                // exception.
                Logger.DoLog(level, $"GetChannel(clientIdentifier = '{clientIdentifier}', strName = '{strName}', factory = '{GetChannelFactoryInfo(factory)}', openTimeout'{openTimeout}', forceCreateNewChannel = false) got exception : {ex}");
                throw;
            }
        }

        public static T GetChannel<T>(string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel, Logger.LogLevel level)
        {
            // Passes an empty strName, the same Name that GetFactory gives the entries it creates.
            return GetChannel(clientIdentifier, string.Empty, factory, openTimeout, forceCreateNewChannel, level);
        }

        /// <summary>
        /// Obsolete overloads without a client identifier use the default empty-string client.
        /// </summary>
        [Obsolete]
        public static T GetChannel<T>(ChannelFactory<T> factory, Logger.LogLevel level = Logger.LogLevel.Warn)
        {
            return GetChannel(string.Empty, factory, TimeSpan.Zero, false, level);
        }

        [Obsolete]
        public static T GetChannel<T>(ChannelFactory<T> factory, TimeSpan openTimeout, Logger.LogLevel level)
        {
            return GetChannel(string.Empty, factory, openTimeout, false, level);
        }

        [Obsolete]
        public static T GetChannel<T>(ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel, Logger.LogLevel level)
        {
            return GetChannel(string.Empty, factory, openTimeout, forceCreateNewChannel, level);
        }

        /// <summary>
        /// Builds or reuses a factory with fixed settings: 30 s open and close, unlimited receive,
        /// 10 minutes send, reliable on and security off. The channel then opens with the binding's
        /// OpenTimeout, because the three-argument GetChannel passes zero. A reused factory keeps
        /// the settings it was created with.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, string strEpa, Logger.LogLevel level = Logger.LogLevel.Warn)
        {
            if (string.IsNullOrEmpty(strEpa))
            {
                throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
            }
            return GetChannel(clientIdentifier, GetFactory<T>(clientIdentifier, strEpa, TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30), TimeSpan.MaxValue, TimeSpan.FromMinutes(10), true, false), level);
        }

        public static T GetChannel<T>(string clientIdentifier, string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable)
        {
            return GetChannel<T>(clientIdentifier, strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, false);
        }

        public static T GetChannel<T>(string clientIdentifier, string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable, bool forceCreateNewChannel)
        {
            return GetChannel<T>(clientIdentifier, strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, forceCreateNewChannel, false);
        }

        /// <summary>
        /// openTimeout goes both to the factory settings, if one is created, and to the channel
        /// open. The channel overload called here logs failures at Warn.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable, bool forceCreateNewChannel, bool securityEnabled)
        {
            if (string.IsNullOrEmpty(strEpa))
            {
                throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
            }

            return GetChannel(clientIdentifier, GetFactory<T>(clientIdentifier, strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, securityEnabled), openTimeout, forceCreateNewChannel);
        }

        /// <summary>
        /// Like the string overloads, but the binding settings come from BindingParameters. An
        /// existing usable factory for the same endpoint and T is returned unchanged, so new
        /// parameters apply only when a factory is created.
        /// </summary>
        public static T GetChannel<T>(string clientIdentifier, BindingParameters parameters, bool forceCreateNewChannel)
        {
            if (string.IsNullOrEmpty(parameters.Endpoint))
            {
                throw new ArgumentNullException("Endpoint", "Can't get a channel because EndpointAddress is null.");
            }
            return GetChannel(clientIdentifier, GetFactory<T>(clientIdentifier, parameters), parameters.OpenTimeout, forceCreateNewChannel);
        }

        /// <summary>
        /// strName is both the endpoint configuration name for a new ChannelFactory&lt;T&gt; and
        /// the Name a cached entry must match to be reused. The default empty-string client is
        /// used.
        /// </summary>
        public static T GetChannel<T>(string strName, EndpointAddress epa, Logger.LogLevel level = Logger.LogLevel.Warn)
        {
            if (epa == null)
            {
                throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
            }
            return GetChannel("", strName, GetFactory<T>(string.Empty, strName, epa), TimeSpan.Zero, false, level);
        }

        
        /// <summary>
        /// Same as above, but with an explicit open timeout and optional forced recreation of the
        /// channel.
        /// </summary>
        public static T GetChannel<T>(string strName, EndpointAddress epa, TimeSpan openTimeout, Logger.LogLevel level, bool forceCreateNewChannel)
        {
            if (epa == null)
            {
                throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
            }
            return GetChannel("", strName, GetFactory<T>(string.Empty, strName, epa), openTimeout, forceCreateNewChannel, level);
        }

        [Obsolete]
        public static T GetChannel<T>(string strEpa, Logger.LogLevel level = Logger.LogLevel.Warn)
        {
            if (string.IsNullOrEmpty(strEpa))
            {
                throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
            }
            // Goes through the obsolete factory-only GetChannel, which uses the empty-string
            // client and the binding's OpenTimeout.
            return GetChannel(GetFactory<T>(string.Empty, strEpa, TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30), TimeSpan.MaxValue, TimeSpan.FromMinutes(10), true, false), level);
        }

        [Obsolete]
        public static T GetChannel<T>(string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable)
        {
            if (string.IsNullOrEmpty(strEpa))
            {
                throw new ArgumentNullException("strEpa", "Can't get a channel because EndpointAddress is null.");
            }
            // The openTimeout given here shapes only a newly created factory. The open itself uses
            // the binding's OpenTimeout, because GetChannel(factory) passes zero.
            return GetChannel(GetFactory<T>(string.Empty, strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, false));
        }

        [Obsolete]
        public static T GetChannel<T>(string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable, bool forceCreateNewChannel)
        {
            // Forwards to the client-aware overload with the empty-string client, which keeps
            // openTimeout for the open as well.
            return GetChannel<T>(string.Empty, strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, forceCreateNewChannel);
        }

        [Obsolete]
        public static T GetChannel<T>(string strName, EndpointAddress epa, TimeSpan openTimeout)
        {
            if (epa == null)
            {
                throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
            }
            // Empty-string client, no forced recreation and Warn level, with the explicit open
            // timeout.
            return GetChannel("", strName, GetFactory<T>(string.Empty, strName, epa), openTimeout, false, Logger.LogLevel.Warn);
        }

        [Obsolete]
        public static T GetChannel<T>(string strName, EndpointAddress epa, TimeSpan openTimeout, Logger.LogLevel level)
        {
            if (epa == null)
            {
                throw new ArgumentNullException("epa", "Can't get a channel because EndpointAddress is null.");
            }
            return GetChannel("", strName, GetFactory<T>(string.Empty, strName, epa), openTimeout, false, level);
        }

        #endregion

        #region GetFactory implementations

        /// <summary>
        /// Returns the cached factory for the epa string and T if it is still usable. Otherwise it
        /// disposes and removes the old entry and builds a new factory through
        /// GetChannelFactoryInternal with this call's settings, storing it in a fresh entry. Runs
        /// under the global lock and then the client lock; GetLockAndCachedObjects takes the global
        /// lock again, which Monitor allows because it is re-entrant.
        /// </summary>
        public static ChannelFactory<T> GetFactory<T>(string clientIdentifier, string epa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable, bool securityEnabled)
        {
            try
            {
                lock (LockObject)
                {
                    if (epa == null)
                    { 
                        throw new ArgumentNullException("epa", "Can't get a Channel for communicating to client because EndpointAddress is invalid");
                    }
                    var cachedChannels = GetLockAndCachedObjects(clientIdentifier);
                    // The key is built from a new EndpointAddress for the string plus T, the same
                    // kind of key that GetChannel builds from a factory's address.
                    var cacheIdentifier = new EndpointIdentifier(new EndpointAddress(epa), typeof(T));
                    lock (cachedChannels.Item1)
                    {
                        CachedObjects channels;
                        if (cachedChannels.Item2.TryGetValue(cacheIdentifier, out channels))
                        {
                            // A reused factory keeps the settings it was created with, so the
                            // timeout, reliability and security arguments of this call are then
                            // ignored.
                            if (IsChannelInUsableState(channels.ChannelFactory))
                            {
                                Logger.DoLog("EndpointCache.GetFactory(): returning existing ChannelFactory with epa: " + epa);
                                return (ChannelFactory<T>)channels.ChannelFactory;
                            }
                            Logger.DoLog("EndpointCache.GetFactory(): removing because it is in a bad state <" + channels.ChannelFactory.State +
                                " for ChannelFactory with epa: " + epa, Logger.LogLevel.Warn);
                            // Disposing the entry closes its channel before it leaves the cache;
                            // the new entry added below starts with no channel.
                            channels.Dispose();
                            cachedChannels.Item2.Remove(cacheIdentifier);
                        }

        
                        // The object initializer copies this call's reliability, timeouts and
                        // security flag onto the parameters before the factory is built.
                        var factory = GetChannelFactoryInternal<T>(new BindingParameters(epa, true)
                                                                      {  
                                                                          Reliable = reliable,
                                                                          CloseTimeout = closeTimeout,
                                                                          OpenTimeout = openTimeout, 
                                                                          ReceiveTimeout = receiveTimeout,
                                                                          SendTimeout = sendTimeout,
                                                                          SecurityEnabled = securityEnabled
                                                                      });

                        // Add cannot collide here, because under the client lock any previous
                        // entry for this key was either returned or removed above.
                        cachedChannels.Item2.Add(cacheIdentifier, new CachedObjects(factory, "", clientIdentifier));
                        Logger.DoLog("EndpointCache.GetFactory(): Creating new ChannelFactory with epa: " + epa);

                        return factory;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointCache:GetFactory(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        
        /// <summary>
        /// BindingParameters version of the method above. A null parameters object or a null
        /// Endpoint is rejected before any lookup.
        /// </summary>
        public static ChannelFactory<T> GetFactory<T>(string clientIdentifier, BindingParameters parameters)
        {
            try
            {
                lock (LockObject)
                {
                    if ((parameters == null) || parameters.Endpoint == null)
                    {
                        throw new ArgumentNullException("Endpoint", "Can't get a Channel for communicating to client because EndpointAddress is invalid");
                    }
                    var cachedChannels = GetLockAndCachedObjects(clientIdentifier);
                    var cacheIdentifier = new EndpointIdentifier(new EndpointAddress(parameters.Endpoint), typeof(T));
                    lock (cachedChannels.Item1)
                    {
                        CachedObjects channels;
                        if (cachedChannels.Item2.TryGetValue(cacheIdentifier, out channels))
                        {
                            if (IsChannelInUsableState(channels.ChannelFactory))
                            {
                                Logger.DoLog("EndpointCache.GetFactory(): returning existing ChannelFactory with epa: " + parameters.Endpoint);
                                return (ChannelFactory<T>)channels.ChannelFactory;
                            }
                            Logger.DoLog("EndpointCache.GetFactory(): removing because it is in a bad state <" + channels.ChannelFactory.State +
                                " for ChannelFactory with epa: " + parameters.Endpoint, Logger.LogLevel.Warn);
                            channels.Dispose();
                            cachedChannels.Item2.Remove(cacheIdentifier);
                        }

                        // The given parameters are used only when no usable cached factory exists
                        // for this endpoint and T.
                        var factory = GetChannelFactoryInternal<T>(parameters);

                        cachedChannels.Item2.Add(cacheIdentifier, new CachedObjects(factory, "", clientIdentifier));

                        Logger.DoLog("EndpointCache.GetFactory(): Creating new ChannelFactory with epa: " + parameters.Endpoint);

                        return factory;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointCache:GetFactory(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the lock-and-dictionary pair for a client, creating it on first use under the
        /// global lock, so two threads never create two pairs for one client. A null
        /// clientIdentifier makes the Dictionary lookup throw ArgumentNullException.
        /// </summary>
        private static Tuple<object, Dictionary<EndpointIdentifier, CachedObjects>> GetLockAndCachedObjects(string clientIdentifier)
        {
            lock (LockObject)
            {
                Tuple<object, Dictionary<EndpointIdentifier, CachedObjects>> cachedChannels;
                if (!DictChannels.TryGetValue(clientIdentifier, out cachedChannels))
                {
                    cachedChannels = new Tuple<object, Dictionary<EndpointIdentifier, CachedObjects>>(new object(),
                                                                               new Dictionary
                                                                                   <
                                                                                       EndpointIdentifier,
                                                                                       CachedObjects>());
                    DictChannels.Add(clientIdentifier, cachedChannels);
                }
                return cachedChannels;
            }
        }

        private static void CheckMethodType(MethodInfo mi, Type interfaceType)
        {
        }

        /// <summary>
        /// Reuses an entry only when both the key and the stored Name match strName. Otherwise it
        /// builds a ChannelFactory&lt;T&gt; from the named endpoint configuration and the given
        /// address.
        /// </summary>
        private static ChannelFactory<T> GetFactory<T>(string clientIdentifier, string strName, EndpointAddress epa)
        {
            try
            {
                lock (LockObject)
                {
                    if (epa == null)
                    {
                        throw new ArgumentNullException("epa", "Can't get a Channel for communicating to client because EndpointAddress is invalid");
                    }
                    var cachedChannels = GetLockAndCachedObjects(clientIdentifier);
                    var cacheIdentifier = new EndpointIdentifier(epa, typeof(T));
                    lock (cachedChannels.Item1)
                    {
                        CachedObjects channels;
                        // When the key matches but the Name differs, the existing entry is not
                        // reused; the indexer assignment below overwrites it, and unlike Add the
                        // indexer does not throw on an existing key.
                        if (cachedChannels.Item2.TryGetValue(cacheIdentifier, out channels) && (channels.Name == strName))
                        {
                            if (IsChannelInUsableState(channels.ChannelFactory))
                            {
                                Logger.DoLog("EndpointCache.GetFactory(): returning existing ChannelFactory for <" + strName +
                                             "> with epa: " + epa);
                                
                                return (ChannelFactory<T>)channels.ChannelFactory;
                            }
                            Logger.DoLog("EndpointCache.GetFactory(): removing because it is in a bad state <" + channels.ChannelFactory.State +
                                " for ChannelFactory for <" + strName + "> with epa: " + epa, Logger.LogLevel.Warn);
                            channels.Dispose();
                            cachedChannels.Item2.Remove(cacheIdentifier);
                        }

                        var factory = new ChannelFactory<T>(strName, epa);
                        // Null checks guard each step of the credentials chain. When all of them
                        // are present, revocation checking for the service certificate is set to
                        // NoCheck on the new factory.
                        if (factory.Credentials != null &&
                            factory.Credentials.ServiceCertificate != null &&
                            factory.Credentials.ServiceCertificate.Authentication != null)
                            factory.Credentials.ServiceCertificate.Authentication.RevocationMode = System.Security.Cryptography.X509Certificates.X509RevocationMode.NoCheck;

                        cachedChannels.Item2[cacheIdentifier] = new CachedObjects(factory, strName, clientIdentifier);

                        Logger.DoLog("EndpointCache.GetFactory(): Creating new ChannelFactory for " + strName + " with epa: " + epa);

                        return factory;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointCache:GetFactory(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region RemoveEndpointChannels

        /// <summary>
        /// Disposes and drops every entry of one client whose address matches, and, when useType is
        /// true, whose contract type also matches. Nothing happens when the client has no cache
        /// yet.
        /// </summary>
        private static void RemoveEndpointChannelsAndFactories(string clientIdentifier, EndpointAddress address, Type interfaceType, bool useType)
        {
            try
            {
                lock (LockObject)
                {
                    Tuple<object, Dictionary<EndpointIdentifier, CachedObjects>> cachedChannels;
                    if (DictChannels.TryGetValue(clientIdentifier, out cachedChannels))
                    {
                        lock (cachedChannels.Item1)
                        {
                            var removeList = new List<EndpointIdentifier>();
                            foreach (var kv in cachedChannels.Item2)
                            {
                                // Matching uses the addresses' string form, ignoring case, rather
                                // than key equality. Addresses whose text differs only in letter
                                // case are therefore removed together.
                                if (
                                    kv.Key.EndpointAddress.ToString().Equals(address.ToString(),
                                                                             StringComparison.InvariantCultureIgnoreCase))
                                {
                                    if ((!useType) || (kv.Key.InterfaceType == interfaceType))
                                    {
                                        // Keys are collected and removed after the loop, because
                                        // changing a Dictionary while enumerating it throws
                                        // InvalidOperationException. Disposing a value does not
                                        // change the dictionary.
                                        removeList.Add(kv.Key);
                                        kv.Value.Dispose();
                                    }
                                }
                            }

                            foreach (var epi in removeList)
                            {
                                Logger.DoLog(
                                    "EndpointCache.RemoveEndpointChannels(): Removing Channel for endpoint '{0}'",
                                    epi.EndpointAddress);
                                cachedChannels.Item2.Remove(epi);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointCache:RemoveEndpointChannels(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region ReleaseChannelsAndFactories

        public static void ReleaseAllChannels(string clientIdentifier)
        {
            ReleaseAllChannels(clientIdentifier, TimeSpan.Zero);
        }
        
        public static void ReleaseAllChannels(string clientIdentifier, TimeSpan closeTimeout)
        {
            ReleaseAllChannels(clientIdentifier, closeTimeout, true);
        }
        
        /// <summary>
        /// Closes every cached channel of one client and drops its entries and factories. It then
        /// removes the client itself, so its next use starts with an empty cache.
        /// </summary>
        public static void ReleaseAllChannels(string clientIdentifier, TimeSpan closeTimeout, bool logInfo)
        {
            try
            {
                // logInfo only chooses between the Info and Debug levels for this entry message.
                Logger.DoLog(logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "EndpointCache:ReleaseAllChannels({0}, {1})", clientIdentifier,
                             closeTimeout);
                lock (LockObject)
                {
                    Tuple<object, Dictionary<EndpointIdentifier, CachedObjects>> cachedObjects;
                    if (DictChannels.TryGetValue(clientIdentifier, out cachedObjects))
                    {
                        lock (cachedObjects.Item1)
                        {
                            foreach (var kv in cachedObjects.Item2)
                            {
                                // A non-zero closeTimeout first closes the channel with that
                                // timeout. Dispose then calls CloseChannel again with
                                // TimeSpan.Zero, when _channel is already null.
                                if (closeTimeout != TimeSpan.Zero)
                                    kv.Value.CloseChannel(closeTimeout);
                                kv.Value.Dispose();
                            }
                        }
                        // Removed after the client lock is released but still under the global
                        // lock, so no other thread can fetch this client's pair in between.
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
            ReleaseAllChannels(TimeSpan.Zero);
        }

        public static void ReleaseAllChannels(TimeSpan closeTimeout)
        {
            ReleaseAllChannels(closeTimeout, true);
        }

        /// <summary>
        /// Same for every client: each client's entries are closed and disposed under that client's
        /// lock, and then the whole map is cleared under the global lock.
        /// </summary>
        public static void ReleaseAllChannels(TimeSpan closeTimeout, bool logInfo)
        {
            try
            {
                Logger.DoLog(logInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug, "EndpointCache:ReleaseAllChannels({0})", closeTimeout);
                lock (LockObject)
                {
                    foreach (var kvp in DictChannels)
                    {
                        lock (kvp.Value.Item1)
                        {
                            foreach (var kv in kvp.Value.Item2)
                            {
                                if (closeTimeout != TimeSpan.Zero)
                                    kv.Value.CloseChannel(closeTimeout);
                                kv.Value.Dispose();
                            }
                        }
                    }
                    DictChannels.Clear();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointCache:ReleaseAllChannels(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region Remove methods

        public static void RemoveEndpoints(EndpointAddress address)
        {
            // With useType false the type argument is not compared, so every contract registered
            // at this address is removed from the empty-string client's cache.
            RemoveEndpoints(string.Empty, address, typeof(bool), false);
        }

        public static void RemoveEndpoints(EndpointAddress address, Type type, bool useType)
        {
            // Empty-string client; useType decides whether only entries for this contract type are
            // removed.
            RemoveEndpoints(string.Empty, address, type, useType);
        }

        public static void RemoveEndpoints(string clientIdenitifier, EndpointAddress address, Type type, bool useType)
        {
            RemoveEndpointChannelsAndFactories(clientIdenitifier, address, type, useType);
        }
        #endregion

        [Obsolete("Do not use this, it was intended for http message security in OIB eventing which does not work")]
        public static ChannelFactory<T> GetFactory<T>(string strName, EndpointAddress epa, string action, IEndpointBehavior behavior = null)
        {
            return null;
        }
    }
}
