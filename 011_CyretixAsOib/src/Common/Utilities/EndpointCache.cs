using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    ///   <para>Represents a proxy object that caches ChannelFactory and ChannelFactory<T> instances. For communicating with a remote WCF interface this interface supplies</para>
    /// </summary>
    public class EndpointCache : EndpointHelper
    {
        #region Definition of delegates
        /// <summary>
        ///   <para>Represents a delegate for a remote method with one output parameters</para>
        /// </summary>
        /// <typeparam name="R">
        /// </typeparam>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <typeparam name="P3">
        /// </typeparam>
        /// <typeparam name="P4">
        /// </typeparam>
        /// <typeparam name="P5">
        /// </typeparam>
        /// <typeparam name="P6">
        /// </typeparam>
        /// <typeparam name="P7">
        /// </typeparam>
        /// <typeparam name="P8">
        /// </typeparam>
        /// <typeparam name="P9">
        /// </typeparam>
        /// <typeparam name="P10">
        /// </typeparam>
        /// <typeparam name="P11">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <param name="p3">
        /// </param>
        /// <param name="p4">
        /// </param>
        /// <param name="p5">
        /// </param>
        /// <param name="p6">
        /// </param>
        /// <param name="p7">
        /// </param>
        /// <param name="p8">
        /// </param>
        /// <param name="p9">
        /// </param>
        /// <param name="p10">
        /// </param>
        /// <param name="p11">
        /// </param>
        /// <returns>
        /// Returns return value
        /// </returns>
        public delegate R RMDelOut<R, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11>(
            P1 p1,
            P2 p2,
            P3 p3,
            P4 p4,
            P5 p5,
            P6 p6,
            P7 p7,
            P8 p8,
            P9 p9,
            out P10 p10,
            out P11 p11);

        /// <summary>
        ///   <para>Represents a delegate for a remote method with one reference parameters</para>
        /// </summary>
        /// <typeparam name="R">
        /// </typeparam>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <returns>
        /// Returns return value
        /// </returns>
        public delegate R RMDelRef<R, P1, P2>(P1 p1, ref P2 p2);

        /// <summary>
        ///   <para>Represents a delegate for a remote method with two reference parameters</para>
        /// </summary>
        /// <typeparam name="R">
        /// </typeparam>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <typeparam name="P3">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <param name="p3">
        /// </param>
        /// <returns>
        /// Returns return value
        /// </returns>
        public delegate R RMDelRef<R, P1, P2, P3>(P1 p1, P2 p2, ref P3 p3);

        /// <summary>
        ///   <para>Represents a delegate for a remote method without parameters </para>
        /// </summary>
        public delegate void RMDelVoid();

        /// <summary>
        ///   <para>Represents a delegate for a remote method with three parameters</para>
        /// </summary>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <typeparam name="P3">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <param name="p3">
        /// </param>
        public delegate void RMDelVoidOut<P1, P2, P3>(P1 p1, out P2 p2, out P3 p3);

        /// <summary>
        ///   <para>Represents a delegate for a remote method without return values</para>
        /// </summary>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        public delegate void RMDelVoidRef<P1, P2>(P1 p1, ref P2 p2);

        /// <summary>
        ///   <para>Represents a delegate for a remote method without return values</para>
        /// </summary>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <typeparam name="P3">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <param name="p3">
        /// </param>
        public delegate void RMDelVoidRef<P1, P2, P3>(P1 p1, P2 p2, ref P3 p3);

        /// <summary>
        ///   <para>Represents a delegate for a remote method without return values</para>
        /// </summary>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <typeparam name="P3">
        /// </typeparam>
        /// <typeparam name="P4">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <param name="p3">
        /// </param>
        /// <param name="p4">
        /// </param>
        public delegate void RMDelVoidRef<P1, P2, P3, P4>(P1 p1, P2 p2, P3 p3, ref P4 p4);

        /// <summary>
        ///   <para>Represents a delegate for a remote method without return values</para>
        /// </summary>
        /// <typeparam name="P">
        /// </typeparam>
        /// <param name="p">
        /// </param>
        public delegate void RMDelVoid<P>(P p);

        /// <summary>
        ///   <para>Represents a delegate for a remote method without return values</para>
        /// </summary>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        public delegate void RMDelVoid<P1, P2>(P1 p1, P2 p2);

        /// <summary>
        ///   <para>Represents a delegate for a remote method without return values</para>
        /// </summary>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <typeparam name="P3">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <param name="p3">
        /// </param>
        public delegate void RMDelVoid<P1, P2, P3>(P1 p1, P2 p2, P3 p3);

        /// <summary>
        ///   <para>Represents a delegate for a remote method without parameters returning a value</para>
        /// </summary>
        /// <typeparam name="R">
        /// </typeparam>
        /// <returns>
        /// Returns return value
        /// </returns>
        public delegate R RMDel<R>();

        /// <summary>
        ///   <para>Represents a delegate for a remote method with one parameters returning a value</para>
        /// </summary>
        /// <typeparam name="R">
        /// </typeparam>
        /// <typeparam name="P">
        /// </typeparam>
        /// <param name="p">
        /// </param>
        /// <returns>
        /// Returns return value
        /// </returns>
        public delegate R RMDel<R, P>(P p);

        /// <summary>
        ///   <para>Represents a delegate for a remote method with two parameters returning a value</para>
        /// </summary>
        /// <typeparam name="R">
        /// </typeparam>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <returns>
        /// Returns return value
        /// </returns>
        public delegate R RMDel<R, P1, P2>(P1 p1, P2 p2);

        /// <summary>
        ///   <para>Represents a delegate for a remote method with three parameters returning a value</para>
        /// </summary>
        /// <typeparam name="R">
        /// </typeparam>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <typeparam name="P3">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <param name="p3">
        /// </param>
        /// <returns>
        /// Returns return value
        /// </returns>
        public delegate R RMDel<R, P1, P2, P3>(P1 p1, P2 p2, P3 p3);

        /// <summary>
        ///   <para>Represents a delegate for a remote method with four parameters returning a value</para>
        /// </summary>
        /// <typeparam name="R">
        /// </typeparam>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <typeparam name="P3">
        /// </typeparam>
        /// <typeparam name="P4">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <param name="p3">
        /// </param>
        /// <param name="p4">
        /// </param>
        /// <returns>
        /// Returns return value
        /// </returns>
        public delegate R RMDel<R, P1, P2, P3, P4>(P1 p1, P2 p2, P3 p3, P4 p4);

        /// <summary>
        ///   <para>Represents a delegate for a remote method with five parameters returning a value</para>
        /// </summary>
        /// <typeparam name="R">
        /// </typeparam>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <typeparam name="P3">
        /// </typeparam>
        /// <typeparam name="P4">
        /// </typeparam>
        /// <typeparam name="P5">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <param name="p3">
        /// </param>
        /// <param name="p4">
        /// </param>
        /// <param name="p5">
        /// </param>
        /// <returns>
        /// Returns return value
        /// </returns>
        public delegate R RMDel<R, P1, P2, P3, P4, P5>(P1 p1, P2 p2, P3 p3, P4 p4, P5 p5);

        /// <summary>
        ///   <para>Represents a delegate for a remote method with six parameters returning a value</para>
        /// </summary>
        /// <typeparam name="R">
        /// </typeparam>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <typeparam name="P3">
        /// </typeparam>
        /// <typeparam name="P4">
        /// </typeparam>
        /// <typeparam name="P5">
        /// </typeparam>
        /// <typeparam name="P6">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <param name="p3">
        /// </param>
        /// <param name="p4">
        /// </param>
        /// <param name="p5">
        /// </param>
        /// <param name="p6">
        /// </param>
        /// <returns>
        /// Returns return value
        /// </returns>
        public delegate R RMDel<R, P1, P2, P3, P4, P5, P6>(P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6);

        /// <summary>
        ///   <para>Represents a delegate for a remote method with seven parameters returning a value</para>
        /// </summary>
        /// <typeparam name="R">
        /// </typeparam>
        /// <typeparam name="P1">
        /// </typeparam>
        /// <typeparam name="P2">
        /// </typeparam>
        /// <typeparam name="P3">
        /// </typeparam>
        /// <typeparam name="P4">
        /// </typeparam>
        /// <typeparam name="P5">
        /// </typeparam>
        /// <typeparam name="P6">
        /// </typeparam>
        /// <typeparam name="P7">
        /// </typeparam>
        /// <param name="p1">
        /// </param>
        /// <param name="p2">
        /// </param>
        /// <param name="p3">
        /// </param>
        /// <param name="p4">
        /// </param>
        /// <param name="p5">
        /// </param>
        /// <param name="p6">
        /// </param>
        /// <param name="p7">
        /// </param>
        /// <returns>
        /// Returns return value
        /// </returns>
        public delegate R RMDel<R, P1, P2, P3, P4, P5, P6, P7>(P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7);

        /// <summary>
        /// Guards DictChannels, every inner dictionary and every CachedObjects in them; Dictionary
        /// is not safe for concurrent use, so each read or change of the cache happens under this
        /// lock. DictChannels maps a client identifier to that client's entries keyed by
        /// EndpointIdentifier. A null identifier makes Dictionary throw ArgumentNullException. The
        /// overloads without a clientIdentifier parameter all share one fixed identifier.
        /// </summary>
        private static readonly object LockObject = new object();

        /// <summary>
        ///   <para>Channel Dictionary</para>
        /// </summary>
        private static readonly Dictionary<string, Dictionary<EndpointIdentifier, CachedObjects>> DictChannels =
            new Dictionary<string, Dictionary<EndpointIdentifier, CachedObjects>>();

        /// <summary>
        /// Key of a client's cache: an endpoint address plus the contract type. Equality compares
        /// addresses as lower-cased text, so addresses that differ only in letter case share one
        /// entry.
        /// </summary>
        internal class EndpointIdentifier : IEquatable<EndpointIdentifier>
        {
            internal readonly EndpointAddress EndpointAddress;
            internal readonly Type InterfaceType;

            internal EndpointIdentifier( EndpointAddress address, Type type )
            {
                EndpointAddress = address;
                InterfaceType = type;
            }

            /// <summary>
            /// typeof(bool) stands in for "no contract". RemoveEndpoints(address) passes the same
            /// type with useType false, so the type is then not compared.
            /// </summary>
            internal EndpointIdentifier( EndpointAddress address )
            {
                EndpointAddress = address;
                InterfaceType = typeof( bool );
            }

            #region Overrides of Object

            /// <summary>
            ///   <para>Determines whether the specified object instances are considered equal. </para>
            /// </summary>
            /// <param name="obj"/>
            public override bool Equals( object obj )
            {
                if( ReferenceEquals( null, obj ) )
                    return false;
                if( ReferenceEquals( this, obj ) )
                    return true;
                // Exact type test: an instance of a derived class is never equal to an
                // EndpointIdentifier, which keeps Equals symmetric.
                if( obj.GetType() != typeof ( EndpointIdentifier ) )
                    return false;
                return Equals( (EndpointIdentifier)obj );
            }

            #endregion

            #region Implementation of IEquatable<EndpointIdentifier>

            /// <summary>
            ///   <para>Indicates whether the current object is equal to another object of the same type.</para>
            /// </summary>
            /// <param name="other">
            /// </param>
            public bool Equals( EndpointIdentifier other )
            {
                if( ReferenceEquals( null, other ) )
                    return false;
                if( ReferenceEquals( this, other ) )
                    return true;
                // Addresses compare as invariant lower-case text; the contract types must then be
                // the same Type.
                return other.EndpointAddress.ToString().ToLowerInvariant() == EndpointAddress.Uri.ToString().ToLowerInvariant() &&
                    Equals( other.InterfaceType, InterfaceType );
            }

            public override int GetHashCode()
            {
                // Combines the two hashes as (address hash * 397) XOR type hash, with a null
                // member counted as 0. For hashes 1 and 5 that gives 397 ^ 5 = 392.
                return ( ( EndpointAddress != null ? EndpointAddress.GetHashCode() : 0 ) * 397 ) ^
                    ( InterfaceType != null ? InterfaceType.GetHashCode() : 0 );
            }

            /// <summary>
            /// Both operators go through the static object.Equals, which handles null on either
            /// side before calling the override.
            /// </summary>
            public static bool operator ==( EndpointIdentifier left, EndpointIdentifier right )
            {
                return Equals( left, right );
            }

            public static bool operator !=( EndpointIdentifier left, EndpointIdentifier right )
            {
                return !Equals( left, right );
            }

            #endregion
        }

        /// <summary>
        /// One cache entry: the factory, at most one channel made from it, the event that marks the
        /// end of that channel's first open, and a name that GetFactory compares. All changes
        /// happen under LockObject.
        /// </summary>
        internal class CachedObjects
        {
            internal IChannelFactory ChannelFactory;
            internal ManualResetEvent Event;
            internal string Name;
            private DateTime _channelCreatedAt;
            private IClientChannel _channel;

            /// <summary>
            /// Used when a channel is created, so the one-day age check starts from now.
            /// </summary>
            internal CachedObjects( IChannelFactory factory, IClientChannel channel, ManualResetEvent manualReset, string name )
            {
                ChannelFactory = factory;
                _channel = channel;
                Event = manualReset;
                Name = name;
                _channelCreatedAt = DateTime.Now;
            }

            /// <summary>
            /// Factory-only entry: no channel, no event and no creation time. GetChannel treats it
            /// as having no channel.
            /// </summary>
            internal CachedObjects( IChannelFactory factory, string name )
            {
                ChannelFactory = factory;
                Name = name;
            }

            internal IClientChannel Channel
            {
                get { return _channel; }
            }

            /// <summary>
            /// True once more than 24 hours have passed on the local clock since the channel was
            /// assigned. For a channel created at 08:00, it turns true just after 08:00 the next
            /// day. After CloseChannel the time is DateTime.MinValue, so this reads true, but
            /// callers only consult it while Channel is not null.
            /// </summary>
            internal bool ChannelOderThanOneDay
            {
                get { return DateTime.Now - _channelCreatedAt > TimeSpan.FromDays( 1 ); }
            }

            /// <summary>
            /// Both arguments are required; with either one null the entry keeps its old channel,
            /// event and time.
            /// </summary>
            internal void AssignChannel( IClientChannel channel, ManualResetEvent manualReset )
            {
                if( channel != null && manualReset != null )
                {
                    _channel = channel;
                    _channelCreatedAt = DateTime.Now;
                    Event = manualReset;
                }
            }

            /// <summary>
            /// Closes the channel, then closes and drops the event, and clears the channel and its
            /// time. The factory stays open for the next channel. A timeout of zero or less is
            /// passed on as TimeSpan.MinValue.
            /// </summary>
            internal void CloseChannel( TimeSpan closeTimeout )
            {
                CloseCommunicationObject( _channel, closeTimeout > TimeSpan.Zero ? closeTimeout : TimeSpan.MinValue );
                // Threads that fetched this event before it was closed may find it closed;
                // GetChannel checks for that and logs it, and OpenChannel logs a failed Set.
                Event?.Close();
                Event = null;
                _channel = null;
                _channelCreatedAt = DateTime.MinValue;
            }

            /// <summary>
            /// Closes only the factory and does not clear ChannelFactory, so the entry must be
            /// removed afterwards, as every caller here does.
            /// </summary>
            internal void CloseFactory()
            {
                CloseCommunicationObject(ChannelFactory );
            }
        }

        #endregion Definition of delegates

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", client => client.ClientMethod());
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T>( string endpoint, RMDel<R> method, TimeSpan? openTimeout = null,
            TimeSpan? sendTimeout = null )
        {
            // Uses the shared client identifier. Timeouts left null get the retry defaults of 10 s
            // to open and 1 min to send.
            return DoReliableCall<R, T>( "", endpoint, method, openTimeout, sendTimeout );
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client) => { return client.ClientMethod(); });
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T>( string endpoint, RMDel<R> method )
        {
            // C# picks this overload over the one with optional timeouts when only endpoint and
            // method are passed; both behave the same.
            return DoReliableCall<R, T>( "", endpoint, method, null, null );
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client) => { return client.ClientMethod(); });
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T>( string clientIdentifier, string endpoint, RMDel<R> method, TimeSpan? openTimeout = null,
            TimeSpan? sendTimeout = null )
        {
            // The first attempt calls method exactly as given. Only a SocketException, or a
            // CommunicationException that is not a FaultException, earns a second attempt, and
            // only one. A FaultException means the service itself answered, so the connection is
            // not replaced. The retry uses a newly created and opened channel for
            // clientIdentifier, endpoint and T, and calls method.Method on it by reflection. That
            // reaches the service only when method's Method is a member of T, as for a delegate
            // made from a method group such as proxy.Op. A call that reached the service before
            // the connection failed is sent again.
            int num = 0;
            while( true )
            {
                try
                {
                    // The first attempt runs through the delegate and whatever proxy it was bound
                    // to; the cache is not consulted. Only the retry goes through GetChannel.
                    if( num == 0 )
                        return method();

                    // Missing timeouts are written back into the parameters: 10 s to open and 1
                    // min to send. Closing gets 10 s, receiving TimeSpan.MaxValue, and reliable is
                    // false. These shape a factory only when GetFactory builds a new one; a cached
                    // usable factory keeps the settings it was made with.
                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    // forceCreateNewChannel is true, so the cached channel for this key is closed
                    // and replaced whatever its state, since it may be the one that just failed.
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    // Invoke wraps anything thrown by the remote call in a
                    // TargetInvocationException; the catch below unwraps it.
                    return (R)method.Method.Invoke( channel, null );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    // Unwrapped so that a failure on the reflective retry is classified and
                    // rethrown like one from the direct first call. Callers see the service
                    // exception, not the reflection wrapper.
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    // num is 0 only after the first attempt. Any exception from the retry, and any
                    // exception of another type on the first attempt, is rethrown at once.
                    // SocketException is named separately because it does not derive from
                    // CommunicationException.
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        // Logs the caught exception, which may still be wrapped. The format puts
                        // num first, so the text reads "DoReliableCall(), Retry# 0 got exception:
                        // ..." and the number is always 0.
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        // Next pass of the loop takes the retry branch; there is no pause before
                        // it.
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P">
        ///   <para>Type of the parameter </para>
        /// </typeparam>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T, P>( string endpoint, RMDel<R, P> method, P p1, TimeSpan? openTimeout = null,
            TimeSpan? sendTimeout = null )
        {
            // Shared client identifier; null timeouts get the retry defaults.
            return DoReliableCall<R, T, P>( "", endpoint, method, p1, openTimeout, sendTimeout );
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P">
        ///   <para>Type of the parameter </para>
        /// </typeparam>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T, P>( string endpoint, RMDel<R, P> method, P p1 )
        {
            // Shared client identifier and the retry defaults for both timeouts.
            return DoReliableCall<R, T, P>( "", endpoint, method, p1, null, null );
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P">
        ///   <para>Type of the parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T, P>( string clientIdentifier, string endpoint, RMDel<R, P> method, P p1,
            TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    // p1 is read once by the caller. The retry sends the same value, so a call
                    // that already reached the service is repeated with identical input.
                    if( num == 0 )
                        return method( p1 );

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    // Arguments are boxed in declaration order; the array must match the parameter
                    // list of method.Method.
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    }
                    else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="factory">
        ///   <para>ChannelFactory, which is used if a new channel needs to be opened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T>( string clientIdentifier, string endpoint, RMDel<R> method, ChannelFactory<T> factory )
        {
            // Same single-retry rule, but the retry replaces the cached channel for factory's
            // address and T through ForceCreateChannel. That channel opens with the binding's
            // OpenTimeout, and no timeout defaults apply.
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method();

                    // ForceCreateChannel logs its own failures at Warn before they reach the catch
                    // here.
                    T channel = ForceCreateChannel( clientIdentifier, factory, Logger.LogLevel.Warn );
                    return (R)method.Method.Invoke( channel, null );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P">
        ///   <para>Type of the parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>ChannelFactory, which is used if a new channel needs to be opened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T, P>( string clientIdentifier, string endpoint, RMDel<R, P> method, P p1, ChannelFactory<T> factory )
        {
            // Factory variant with one argument; the retry again goes through ForceCreateChannel.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1 );

                    // Opened with the binding's OpenTimeout; p1 is sent again unchanged.
                    T channel = ForceCreateChannel( clientIdentifier, factory, Logger.LogLevel.Warn );
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T, P1, P2>( string clientIdentifier, string endpoint, RMDel<R, P1, P2> method, P1 p1, P2 p2,
            TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Two-argument form of the endpoint overload: one retry on a forced new channel, with
            // the same defaults.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2 );

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    // Boxed in declaration order to match method.Method.
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T, P1, P2, P3>( string clientIdentifier, string endpoint, RMDel<R, P1, P2, P3> method, P1 p1, P2 p2,
            P3 p3, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Three-argument form; the retry repeats the call with the same p1 to p3.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, p3 );

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <typeparam name="P4">
        ///   <para>Type of the 4th parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p4">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T, P1, P2, P3, P4>( string clientIdentifier, string endpoint, RMDel<R, P1, P2, P3, P4> method, P1 p1,
            P2 p2, P3 p3, P4 p4, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Four-argument form with the same retry rule and defaults.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, p3, p4 );

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3,
                        (object)p4
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <typeparam name="P4">
        ///   <para>Type of the 4th parameter </para>
        /// </typeparam>
        /// <typeparam name="P5">
        ///   <para>Type of the 5th parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p4">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p5">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T, P1, P2, P3, P4, P5>( string clientIdentifier, string endpoint,
            RMDel<R, P1, P2, P3, P4, P5> method, P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, TimeSpan? openTimeout = null,
            TimeSpan? sendTimeout = null )
        {
            // Five-argument form with the same retry rule and defaults.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, p3, p4, p5 );

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3,
                        (object)p4,
                        (object)p5
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <typeparam name="P4">
        ///   <para>Type of the 4th parameter </para>
        /// </typeparam>
        /// <typeparam name="P5">
        ///   <para>Type of the 5th parameter </para>
        /// </typeparam>
        /// <typeparam name="P6">
        ///   <para>Type of the 6th parameter </para>
        /// </typeparam>
        /// <typeparam name="P7">
        ///   <para>Type of the 7th parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p4">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p5">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p6">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p7">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCall<R, T, P1, P2, P3, P4, P5, P6, P7>( string clientIdentifier, string endpoint,
            RMDel<R, P1, P2, P3, P4, P5, P6, P7> method, P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7, TimeSpan? openTimeout = null,
            TimeSpan? sendTimeout = null )
        {
            // Seven-argument form with the same retry rule and defaults.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, p3, p4, p5, p6, p7 );

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3,
                        (object)p4,
                        (object)p5,
                        (object)p6,
                        (object)p7
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a property getter on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="property">
        ///   <para>Property getter</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the value of the property</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallGetter{SomeType, SomeProxy}( "net.tcp://host:port/server", 42, client => client.SomeProperty );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallGetter<R, T>( string clientIdentifier, string endpoint, Func<R> property,
            TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // property must be bound directly to a getter of T, as a Func<R> made from a proxy's
            // property get method. The retry calls that getter's MethodInfo on the new channel.
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return property();

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    // No arguments: a property getter takes none.
                    return (R)property.Method.Invoke( channel, null );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <typeparam name="P4">
        ///   <para>Type of the 4th parameter </para>
        /// </typeparam>
        /// <typeparam name="P5">
        ///   <para>Type of the 5th parameter </para>
        /// </typeparam>
        /// <typeparam name="P6">
        ///   <para>Type of the 6th parameter </para>
        /// </typeparam>
        /// <typeparam name="P7">
        ///   <para>Type of the 7th parameter </para>
        /// </typeparam>
        /// <typeparam name="P8">
        ///   <para>Type of the 8th parameter </para>
        /// </typeparam>
        /// <typeparam name="P9">
        ///   <para>Type of the 9th parameter </para>
        /// </typeparam>
        /// <typeparam name="P10">
        ///   <para>Type of the 10th parameter </para>
        /// </typeparam>
        /// <typeparam name="P11">
        ///   <para>Type of the 11th parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p4">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p5">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p6">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p7">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p8">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p9">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p10">
        ///   <para>Out parameter value for the delegate</para>
        /// </param>
        /// <param name="p11">
        ///   <para>Out Parameter value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCall{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallOut<R, T, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11>( string clientIdentifier, string endpoint,
            RMDelOut<R, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11> method, P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7, P8 p8,
            P9 p9, out P10 p10, out P11 p11, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Out-parameter form of the endpoint overload; p10 and p11 come back through the
            // reflective call on the retry.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            // Assigned before the loop: C# definite assignment does not count the failed first
            // attempt as assigning them, and the retry reads them into the argument array.
            p10 = default (P10);
            p11 = default (P11);
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, p3, p4, p5, p6, p7, p8, p9, out p10, out p11 );

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    // Slots 9 and 10 carry the out values. MethodBase.Invoke writes out and ref
                    // results back into the array it was given, so the array is kept and read
                    // after the call.
                    object[] objArray = new object[11];
                    objArray[0] = (object)p1;
                    objArray[1] = (object)p2;
                    objArray[2] = (object)p3;
                    objArray[3] = (object)p4;
                    objArray[4] = (object)p5;
                    objArray[5] = (object)p6;
                    objArray[6] = (object)p7;
                    objArray[7] = (object)p8;
                    objArray[8] = (object)p9;
                    objArray[9] = (object)p10;
                    objArray[10] = (object)p11;
                    object[] obj = objArray;
                    R r = (R)method.Method.Invoke( channel, obj );
                    // Copied back only after Invoke returns. If the retry throws, p10 and p11 keep
                    // whatever value they already had.
                    p10 = (P10)obj[9];
                    p11 = (P11)obj[10];
                    return r;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Return value parameter value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallRef{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallRef<R, T, P1, P2>( string clientIdentifier, string endpoint, RMDelRef<R, P1, P2> method, P1 p1,
            ref P2 p2, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // ref p2 is passed straight to the first attempt. If that attempt changed p2 before
            // failing, the changed value is what the retry sends.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, ref p2 );

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    // The ref value travels in slot 1; Invoke writes the result back into this
                    // array.
                    var p2p = new object[]
                    {
                        (object)p1,
                        (object)p2
                   };
                    R r = (R)method.Method.Invoke( channel, p2p );
                    // Read back from the array that Invoke updated.
                    p2 = (P2)p2p[1];
                    return r;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Return value parameter value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallRef{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallRef<R, T, P1, P2, P3>( string clientIdentifier, string endpoint, RMDelRef<R, P1, P2, P3> method,
            P1 p1, P2 p2, ref P3 p3, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Like the two-argument ref form, with the ref value in the third position.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, ref p3 );

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    var p2p = new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3
                   };
                    R r = (R)method.Method.Invoke( channel, p2p );
                    // Slot 2 holds the ref result after Invoke.
                    p3 = (P3)p2p[2];
                    return r;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        public static void DoReliableCallVoid<T>( string clientIdentifier, string endpoint, RMDelVoid method, TimeSpan? openTimeout = null,
            TimeSpan? sendTimeout = null )
        {
            // Void form: break leaves the loop after a successful call, in place of a return.
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method();
                        break;
                    }

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    method.Method.Invoke( channel, null );
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P">
        ///   <para>Type of the parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        public static void DoReliableCallVoid<T, P>( string clientIdentifier, string endpoint, RMDelVoid<P> method, P p1,
            TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Void form with one argument; one retry on a forced new channel.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1 );
                        break;
                    }

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    method.Method.Invoke( channel, new object[]
                    {
                        (object)p1
                   } );
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCallVoid(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter</para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the second parameter</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        public static void DoReliableCallVoid<T, P1, P2>( string clientIdentifier, string endpoint, RMDelVoid<P1, P2> method, P1 p1, P2 p2,
            TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Void form with two arguments, same retry rule and defaults.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1, p2 );
                        break;
                    }

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2
                   } );
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCallVoid(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter</para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter</para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the second parameter</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the third parameter</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        public static void DoReliableCallVoid<T, P1, P2, P3>( string clientIdentifier, string endpoint, RMDelVoid<P1, P2, P3> method, P1 p1,
            P2 p2, P3 p3, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Void form with three arguments, same retry rule and defaults.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1, p2, p3 );
                        break;
                    }

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3
                   } );
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCallVoid(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter</para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter</para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Out parameter value for the second parameter</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Out parameter value for the third parameter</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        public static void DoReliableCallVoidOut<T, P1, P2, P3>( string clientIdentifier, string endpoint, RMDelVoidOut<P1, P2, P3> method,
            P1 p1, out P2 p2, out P3 p3, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Void form with two out values, filled from the argument array on the retry.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            // Assigned up front so the retry may read them into the array.
            p2 = default (P2);
            p3 = default (P3);
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1, out p2, out p3 );
                        break;
                    }

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    // Slots 1 and 2 carry the out values; Invoke writes the results back into
                    // them.
                    var objArray = new object[3];
                    objArray[0] = (object)p1;
                    objArray[1] = (object)p2;
                    objArray[2] = (object)p3;
                    object[] objArray1 = objArray;
                    method.Method.Invoke( channel, objArray1 );
                    // Copied back only when the retry succeeds.
                    p2 = (P2)objArray1[1];
                    p3 = (P3)objArray1[2];
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter</para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Reference value for the delegate</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        public static void DoReliableCallVoidRef<T, P1, P2>( string clientIdentifier, string endpoint, RMDelVoidRef<P1, P2> method, P1 p1,
            ref P2 p2, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Void ref form; a value the first attempt wrote to p2 before failing is sent on the
            // retry.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1, ref p2 );
                        break;
                    }

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    var p2p = new object[]
                    {
                        (object)p1,
                        (object)p2
                   };
                    method.Method.Invoke( channel, p2p );
                    // Slot 1 holds the ref result after Invoke.
                    p2 = (P2)p2p[1];
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCallVoid(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter</para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter</para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Value for the second parameter</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Reference value for the third parameter</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        public static void DoReliableCallVoidRef<T, P1, P2, P3>( string clientIdentifier, string endpoint, RMDelVoidRef<P1, P2, P3> method,
            P1 p1, P2 p2, ref P3 p3, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Void ref form with the ref value in the third position.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1, p2, ref p3 );
                        break;
                    }

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    var p2p = new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3
                   };
                    method.Method.Invoke( channel, p2p );
                    // Slot 2 holds the ref result after Invoke.
                    p3 = (P3)p2p[2];
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCallVoid(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter</para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter</para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter</para>
        /// </typeparam>
        /// <typeparam name="P4">
        ///   <para>Type of the fourth parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="endpoint">
        ///   <para>Endpoint of the Channel</para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the second parameter</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the third parameter</para>
        /// </param>
        /// <param name="p4">
        ///   <para>Reference value for the fourth parameter</para>
        /// </param>
        /// <param name="openTimeout">
        ///   <para>Open Timeout if channel is reopened </para>
        /// </param>
        /// <param name="sendTimeout">
        ///   <para>Send Timeout if channel is reopened</para>
        /// </param>
        public static void DoReliableCallVoidRef<T, P1, P2, P3, P4>( string clientIdentifier, string endpoint,
            RMDelVoidRef<P1, P2, P3, P4> method, P1 p1, P2 p2, P3 p3, ref P4 p4, TimeSpan? openTimeout = null, TimeSpan? sendTimeout = null )
        {
            // Void ref form with the ref value in the fourth position.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1, p2, p3, ref p4 );
                        break;
                    }

                    if( !openTimeout.HasValue )
                        openTimeout = TimeSpan.FromSeconds( 10 );
                    if( !sendTimeout.HasValue )
                        sendTimeout = TimeSpan.FromMinutes( 1 );
                    T channel = GetChannel<T>( clientIdentifier, endpoint, openTimeout.Value, TimeSpan.FromSeconds( 10 ),
                        TimeSpan.MaxValue, sendTimeout.Value, false, true );
                    var p2p = new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3,
                        (object)p4
                   };
                    method.Method.Invoke( channel, p2p );
                    // Slot 3 holds the ref result after Invoke.
                    p4 = (P4)p2p[3];
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCallVoid(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallFactory{SomeType, SomeProxy}( "net.tcp://host:port/server", (client) => { return client.ClientMethod( ); }, factory );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallFactory<R, T>( string clientIdentifier, RMDel<R> method, ChannelFactory<T> factory )
        {
            // The retry goes through GetChannel with forceCreateNewChannel and a 10 s open
            // timeout, unlike ForceCreateChannel, which uses the binding's OpenTimeout.
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method();

                    // Replaces the cached channel for factory's address and T whatever its state.
                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    return (R)method.Method.Invoke( channel, null );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                        // Only this overload waits 100 ms before the retry.
                        Thread.Sleep( 100 );
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P">
        ///   <para>Type of the parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallFactory{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallFactory<R, T, P>( string clientIdentifier, RMDel<R, P> method, P p1, ChannelFactory<T> factory )
        {
            // Factory form with one argument: one retry on a forced new channel opened within 10
            // s.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1 );

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallFactory{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallFactory<R, T, P1, P2>( string clientIdentifier, RMDel<R, P1, P2> method, P1 p1, P2 p2,
            ChannelFactory<T> factory )
        {
            // Factory form with two arguments, same retry rule.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2 );

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var innerException = e;
                    // Named differently here, but it is the same unwrapped exception as in the
                    // other overloads.
                    if( e is TargetInvocationException && e.InnerException != null )
                        innerException = e.InnerException;
                    if( ( innerException is SocketException || innerException is CommunicationException && !( innerException is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw innerException;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallFactory{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallFactory<R, T, P1, P2, P3>( string clientIdentifier, RMDel<R, P1, P2, P3> method, P1 p1, P2 p2, P3 p3,
            ChannelFactory<T> factory )
        {
            // Factory form with three arguments, same retry rule.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, p3 );

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <typeparam name="P4">
        ///   <para>Type of the fourth parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p4">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallFactory{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallFactory<R, T, P1, P2, P3, P4>( string clientIdentifier, RMDel<R, P1, P2, P3, P4> method, P1 p1, P2 p2,
            P3 p3, P4 p4, ChannelFactory<T> factory )
        {
            // Factory form with four arguments, same retry rule.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, p3, p4 );

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3,
                        (object)p4
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <typeparam name="P4">
        ///   <para>Type of the fourth parameter </para>
        /// </typeparam>
        /// <typeparam name="P5">
        ///   <para>Type of the fifth parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p4">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p5">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallFactory{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallFactory<R, T, P1, P2, P3, P4, P5>( string clientIdentifier, RMDel<R, P1, P2, P3, P4, P5> method, P1 p1,
            P2 p2, P3 p3, P4 p4, P5 p5, ChannelFactory<T> factory )
        {
            // Factory form with five arguments, same retry rule.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, p3, p4, p5 );

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3,
                        (object)p4,
                        (object)p5
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <typeparam name="P4">
        ///   <para>Type of the fourth parameter </para>
        /// </typeparam>
        /// <typeparam name="P5">
        ///   <para>Type of the fifth parameter </para>
        /// </typeparam>
        /// <typeparam name="P6">
        ///   <para>Type of the sixth parameter </para>
        /// </typeparam>
        /// <typeparam name="P7">
        ///   <para>Type of the seventh parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p4">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p5">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p6">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p7">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallFactory{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallFactory<R, T, P1, P2, P3, P4, P5, P6, P7>( string clientIdentifier,
            RMDel<R, P1, P2, P3, P4, P5, P6, P7> method, P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7, ChannelFactory<T> factory )
        {
            // Factory form with seven arguments, same retry rule.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, p3, p4, p5, p6, p7 );

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    return (R)method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3,
                        (object)p4,
                        (object)p5,
                        (object)p6,
                        (object)p7
                   } );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        public static void DoReliableCallVoidFactory<T>( string clientIdentifier, RMDelVoid method, ChannelFactory<T> factory )
        {
            // Void factory form; break ends the loop after success.
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method();
                        break;
                    }

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    method.Method.Invoke( channel, null );
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P">
        ///   <para>Type of the parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        public static void DoReliableCallVoidFactory<T, P>( string clientIdentifier, RMDelVoid<P> method, P p1, ChannelFactory<T> factory )
        {
            // Void factory form with one argument.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1 );
                        break;
                    }

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    method.Method.Invoke( channel, new object[]
                    {
                        (object)p1
                   } );
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCallVoid(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        public static void DoReliableCallVoidFactory<T, P1, P2>( string clientIdentifier, RMDelVoid<P1, P2> method, P1 p1, P2 p2,
            ChannelFactory<T> factory )
        {
            // Void factory form with two arguments.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1, p2 );
                        break;
                    }

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    method.Method.Invoke( channel, new object[]
                    {
                        (object)p1,
                        (object)p2
                   } );
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCallVoid(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallRefFactory{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallRefFactory<R, T, P1, P2>( string clientIdentifier, RMDelRef<R, P1, P2> method, P1 p1, ref P2 p2,
            ChannelFactory<T> factory )
        {
            // Ref factory form; a value the first attempt wrote to p2 is what the retry sends.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, ref p2 );

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    var p2p = new object[]
                    {
                        (object)p1,
                        (object)p2
                   };
                    R r = (R)method.Method.Invoke( channel, p2p );
                    // Slot 1 holds the ref result after Invoke.
                    p2 = (P2)p2p[1];
                    return r;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallRefFactory{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallRefFactory<R, T, P1, P2, P3>( string clientIdentifier, RMDelRef<R, P1, P2, P3> method, P1 p1, P2 p2,
            ref P3 p3, ChannelFactory<T> factory )
        {
            // Ref factory form with the ref value in the third position.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, ref p3 );

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    var p2p = new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3
                   };
                    R r = (R)method.Method.Invoke( channel, p2p );
                    // Slot 2 holds the ref result after Invoke.
                    p3 = (P3)p2p[2];
                    return r;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter</para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Reference value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        public static void DoReliableCallVoidRefFactory<T, P1, P2>( string clientIdentifier, RMDelVoidRef<P1, P2> method, P1 p1, ref P2 p2,
            ChannelFactory<T> factory )
        {
            // Void ref factory form; p2 is read back from slot 1 after the retry.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1, ref p2 );
                        break;
                    }

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    var p2p = new object[]
                    {
                        (object)p1,
                        (object)p2
                   };
                    method.Method.Invoke( channel, p2p );
                    p2 = (P2)p2p[1];
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCallVoid(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter</para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter</para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Value for the second parameter</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Reference value for the third parameter</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        public static void DoReliableCallVoidRefFactory<T, P1, P2, P3>( string clientIdentifier, RMDelVoidRef<P1, P2, P3> method, P1 p1,
            P2 p2, ref P3 p3, IChannelFactory factory )
        {
            // factory must be a ChannelFactory<T>. The cast runs only on the retry, and an
            // InvalidCastException there is not a communication error, so it is rethrown.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1, p2, ref p3 );
                        break;
                    }

                    // The explicit type argument is needed because factory is typed as
                    // IChannelFactory.
                    T channel = GetChannel<T>( clientIdentifier, (ChannelFactory<T>)factory, TimeSpan.FromSeconds( 10 ), true );
                    var p2p = new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3
                   };
                    method.Method.Invoke( channel, p2p );
                    p3 = (P3)p2p[2];
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCallVoid(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter</para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter</para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter</para>
        /// </typeparam>
        /// <typeparam name="P4">
        ///   <para>Type of the fourth parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the second parameter</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the third parameter</para>
        /// </param>
        /// <param name="p4">
        ///   <para>Reference value for the fourth parameter</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        public static void DoReliableCallVoidRefFactory<T, P1, P2, P3, P4>( string clientIdentifier, RMDelVoidRef<P1, P2, P3, P4> method,
            P1 p1, P2 p2, P3 p3, ref P4 p4, ChannelFactory<T> factory )
        {
            // Void ref factory form with the ref value in the fourth position.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1, p2, p3, ref p4 );
                        break;
                    }

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    var p2p = new object[]
                    {
                        (object)p1,
                        (object)p2,
                        (object)p3,
                        (object)p4
                   };
                    method.Method.Invoke( channel, p2p );
                    // Slot 3 holds the ref result after Invoke.
                    p4 = (P4)p2p[3];
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCallVoid(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="property">
        ///   <para>Property getter</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the value of the property</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallFactoryGetter{SomeType, SomeProxy}( "net.tcp://host:port/server", client => client.SomeProperty, factory );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallGetterFactory<R, T>( string clientIdentifier, Func<R> property, ChannelFactory<T> factory )
        {
            // Getter factory form; property must be bound directly to a getter of T for the retry
            // to reach the new channel.
            int num = 0;
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return property();

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    return (R)property.Method.Invoke( channel, null );
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="R">
        ///   <para>Return type of the delegate </para>
        /// </typeparam>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter </para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter </para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter </para>
        /// </typeparam>
        /// <typeparam name="P4">
        ///   <para>Type of the fourth parameter </para>
        /// </typeparam>
        /// <typeparam name="P5">
        ///   <para>Type of the fifth parameter </para>
        /// </typeparam>
        /// <typeparam name="P6">
        ///   <para>Type of the sixth parameter </para>
        /// </typeparam>
        /// <typeparam name="P7">
        ///   <para>Type of the seventh parameter </para>
        /// </typeparam>
        /// <typeparam name="P8">
        ///   <para>Type of the eighth parameter </para>
        /// </typeparam>
        /// <typeparam name="P9">
        ///   <para>Type of the ninth parameter </para>
        /// </typeparam>
        /// <typeparam name="P10">
        ///   <para>Type of the 10th parameter </para>
        /// </typeparam>
        /// <typeparam name="P11">
        ///   <para>Type of the 11th parameter </para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p4">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p5">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p6">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p7">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p8">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p9">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p10">
        ///   <para>Out parameter value for the delegate</para>
        /// </param>
        /// <param name="p11">
        ///   <para>Out Parameter value for the delegate</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        /// <returns>
        ///   <para>Returns the result of the delegate</para>
        /// </returns>
        /// <example>
        ///   <code>
        /// SomeType res = EndpointCache.DoReliableCallFactory{SomeType, SomeProxy}( "net.tcp://host:port/server", (client, x) => { return client.ClientMethod(x); }, 42 );
        /// </code>
        ///   <para>If ClientMethod sends the exception</para>
        /// </example>
        public static R DoReliableCallOutFactory<R, T, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11>( string clientIdentifier,
            RMDelOut<R, P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11> method, P1 p1, P2 p2, P3 p3, P4 p4, P5 p5, P6 p6, P7 p7, P8 p8,
            P9 p9, out P10 p10, out P11 p11, ChannelFactory<T> factory )
        {
            // Out factory form; p10 and p11 come back from slots 9 and 10 on the retry.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            // Assigned up front so the retry may read them into the argument array.
            p10 = default (P10);
            p11 = default (P11);
            while( true )
            {
                try
                {
                    if( num == 0 )
                        return method( p1, p2, p3, p4, p5, p6, p7, p8, p9, out p10, out p11 );

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    object[] objArray = new object[11];
                    objArray[0] = (object)p1;
                    objArray[1] = (object)p2;
                    objArray[2] = (object)p3;
                    objArray[3] = (object)p4;
                    objArray[4] = (object)p5;
                    objArray[5] = (object)p6;
                    objArray[6] = (object)p7;
                    objArray[7] = (object)p8;
                    objArray[8] = (object)p9;
                    objArray[9] = (object)p10;
                    objArray[10] = (object)p11;
                    object[] obj = objArray;
                    R r = (R)method.Method.Invoke( channel, obj );
                    // Copied back only after Invoke returns.
                    p10 = (P10)obj[9];
                    p11 = (P11)obj[10];
                    return r;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Calls a delegate on the remote Communication object with proper error handling</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <typeparam name="P1">
        ///   <para>Type of the first parameter</para>
        /// </typeparam>
        /// <typeparam name="P2">
        ///   <para>Type of the second parameter</para>
        /// </typeparam>
        /// <typeparam name="P3">
        ///   <para>Type of the third parameter</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="method">
        ///   <para>Delegate </para>
        /// </param>
        /// <param name="p1">
        ///   <para>Parameter value for the delegate</para>
        /// </param>
        /// <param name="p2">
        ///   <para>Out parameter value for the second parameter</para>
        /// </param>
        /// <param name="p3">
        ///   <para>Out parameter value for the third parameter</para>
        /// </param>
        /// <param name="factory">
        ///   <para>Cached factory</para>
        /// </param>
        public static void DoReliableCallVoidOutFactory<T, P1, P2, P3>( string clientIdentifier, RMDelVoidOut<P1, P2, P3> method, P1 p1,
            out P2 p2, out P3 p3, ChannelFactory<T> factory )
        {
            // Void out factory form; p2 and p3 come back from slots 1 and 2 on the retry.
            CheckMethodType( method.Method, typeof ( T ) );
            int num = 0;
            // Assigned up front so the retry may read them into the array.
            p2 = default (P2);
            p3 = default (P3);
            while( true )
            {
                try
                {
                    if( num == 0 )
                    {
                        method( p1, out p2, out p3 );
                        break;
                    }

                    T channel = GetChannel( clientIdentifier, factory, TimeSpan.FromSeconds( 10 ), true );
                    var objArray = new object[3];
                    objArray[0] = (object)p1;
                    objArray[1] = (object)p2;
                    objArray[2] = (object)p3;
                    object[] objArray1 = objArray;
                    method.Method.Invoke( channel, objArray1 );
                    p2 = (P2)objArray1[1];
                    p3 = (P3)objArray1[2];
                    break;
                } // ReSharper disable EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // ReSharper restore EmptyGeneralCatchClause
                    var exception = e;
                    if( e is TargetInvocationException && e.InnerException != null )
                        exception = e.InnerException;
                    if( ( exception is SocketException || exception is CommunicationException && !( exception is FaultException ) ) && num == 0 )
                    {
                        Logger.DoLog( "DoReliableCall(), Retry# {1} got exception: {0}", e, num );
                        num++;
                    } else
                        throw exception;
                }
            }
        }

        /// <summary>
        ///   <para>Returns a channel based on the Endpoint Caches</para>
        /// </summary>
        /// <typeparam name="T">
        ///   <para>Type of the Channel ( must be a Communication object)</para>
        /// </typeparam>
        /// <param name="clientIdentifier">
        ///   <para>Identifier of the client (used when calling the service) </para>
        /// </param>
        /// <param name="factory">
        ///   <para>Channel factory of the endpoint</para>
        /// </param>
        /// <param name="level">
        ///   <para>Log level of channel open errors</para>
        /// </param>
        /// <returns>
        ///   <para>Returns an instance of the Channel</para>
        /// </returns>
        /// <exception cref="Exception" caption="Exception" href="Open Timeout reached">
        ///   <para>If open timeout is reached </para>
        /// </exception>
        public static T GetChannel<T>( string clientIdentifier, ChannelFactory<T> factory, Logger.LogLevel level = Logger.LogLevel.Warn )
        {
            // TimeSpan.Zero makes the main overload open with the binding's OpenTimeout; a usable
            // cached channel is reused.
            return GetChannel( clientIdentifier, factory, TimeSpan.Zero, false, level );
        }

        /// <summary>
        /// A usable cached channel is reused; openTimeout applies only when a new channel is
        /// opened.
        /// </summary>
        public static T GetChannel<T>( string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout, Logger.LogLevel level = Logger.LogLevel.Warn )
        {
            return GetChannel( clientIdentifier, factory, openTimeout, false, level );
        }

        /// <summary>
        /// With forceCreateNewChannel true the cached channel is always replaced, as the
        /// reliable-call retries do.
        /// </summary>
        public static T GetChannel<T>( string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel )
        {
            return GetChannel( clientIdentifier, factory, openTimeout, forceCreateNewChannel, Logger.LogLevel.Warn );
        }

        /// <summary>
        /// Returns the cached channel for clientIdentifier, the factory's address and T. A new one
        /// is created and opened when there is none, when the cached one is faulted, closed or
        /// closing, when it is more than a day old, or when forceCreateNewChannel is set. Only the
        /// thread that creates a channel opens it; other threads that find it meanwhile wait on its
        /// event for up to 30 s. Failures are logged at level and rethrown unchanged.
        /// </summary>
        public static T GetChannel<T>( string clientIdentifier, ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel,
            Logger.LogLevel level )
        {
            try
            {
                Type interfaceType = typeof ( T );
                bool waitForOpenChannel = false;
                // TimeSpan.Zero from the shorter overloads is replaced by the binding's
                // OpenTimeout here, before it reaches OpenChannel. OpenChannel treats a zero that
                // is still left as "use Open without a timeout".
                if( openTimeout == TimeSpan.Zero )
                    openTimeout = factory.Endpoint.Binding.OpenTimeout;
                // The key is the address plus T, so one address used with two contracts gets two
                // cache entries, each with its own channel.
                var key = new EndpointIdentifier( factory.Endpoint.Address, interfaceType );
                IClientChannel channel;
                ManualResetEvent mEvent;
                // Lookup, replacement and insertion happen under the lock. The slow open and the
                // wait come after it, so callers for other endpoints are not held up.
                lock( LockObject )
                {
                    Dictionary<EndpointIdentifier, CachedObjects> channels = GetChannels( clientIdentifier );
                    // An entry made by GetFactory alone holds a factory but no channel and takes
                    // the create branch below.
                    if( channels.ContainsKey( key ) && channels[key].Channel != null )
                    {
                        CachedObjects cachedObjects = channels[key];
                        channel = cachedObjects.Channel;
                        CommunicationState state = channel.State;
                        bool tooOld = cachedObjects.ChannelOderThanOneDay;
                        // Created and Opening count as usable. Such a channel is being opened by
                        // the thread that created it, so it is waited for below instead of
                        // replaced.
                        bool unusable = state == CommunicationState.Faulted || state == CommunicationState.Closed ||
                            state == CommunicationState.Closing;
                        if( unusable || forceCreateNewChannel || tooOld )
                        {
                            // The old channel is closed with a zero timeout, which CloseChannel
                            // passes on as TimeSpan.MinValue. Its event is closed too, so a thread
                            // still waiting on it may hit an exception that the wait below only
                            // logs.
                            cachedObjects.CloseChannel( TimeSpan.Zero );
                            // Removed before CreateAndAddChannel so that method finds no entry for
                            // the key and only inserts the new one.
                            channels.Remove( key );
                            channel = CreateAndAddChannel( clientIdentifier, factory, cachedObjects.Name, key, out mEvent );
                            // A forced recreation happens on every reliable-call retry and is not
                            // logged here; only replacements for state or age are.
                            if( !forceCreateNewChannel )
                            {
                                if( tooOld )
                                    Logger.DoLog( "EndpointCache.GetChannel(): Recreating channel since it was older than a day for " + typeof ( T ).Name );
                                else
                                    Logger.DoLog( "EndpointCache.GetChannel(): Recreating channel since it was " + state + " for " + typeof ( T ).Name );
                            }
                        }
                        else
                        {
                            // The event is a ManualResetEvent that stays set after the first open,
                            // so for a channel already open the wait returns at once.
                            mEvent = cachedObjects.Event;
                            waitForOpenChannel = true;
                        }
                    }
                    else
                    {
                        channel = CreateAndAddChannel( clientIdentifier, factory, "", key, out mEvent );
                        Logger.DoLog( "EndpointCache.GetChannel(): Creating new channel for " + typeof ( T ).Name );
                    }
                }

                // True only for a reused channel; a channel created above is opened by this thread
                // instead of waited for.
                if( waitForOpenChannel )
                {
                    try
                    {
                        // CloseChannel on another thread may close the event between leaving the
                        // lock and this point. WaitOne then throws, which the catch below logs.
                        if( mEvent.SafeWaitHandle.IsClosed )
                            Logger.DoLog( Logger.LogLevel.Warn, "GetChannel({0}, {1}, {2}, {3}, {4}) manualEvent of channel was already closed.",
                                clientIdentifier, factory, openTimeout, false, level );
                        // 30000 ms is 30 s, the length of two open attempts at a 10 s open timeout
                        // (10 s + 20 s). On timeout the channel is still returned, possibly not
                        // yet open, and any problem shows on first use.
                        if( !mEvent.WaitOne( 30000 ) )
                            Logger.DoLog( Logger.LogLevel.Warn, "GetChannel({0}, {1}, {2}, {3}, {4}) wait timed out without getting an open channel",
                                clientIdentifier, factory, openTimeout, false, level );
                    }
                    catch( Exception e )
                    {
                        // A failed wait never fails this call; the cached channel is returned as
                        // it is.
                        Logger.DoLog( Logger.LogLevel.Warn,
                            "GetChannel({0}, {1}, {2}, {3}, {4}) got exception when calling WaitOne(30000) on manualEvent: {5}",
                            clientIdentifier, factory, openTimeout, false, level, e );
                    }
                }
                else
                    OpenChannel( channel, openTimeout, mEvent );

                // Channels made by ChannelFactory<T>.CreateChannel implement both T and
                // IClientChannel, so this cast and the one in CreateAndAddChannel hold.
                return (T)channel;
            } // ReSharper disable EmptyGeneralCatchClause
            catch( Exception ex )
            {
                // ReSharper restore EmptyGeneralCatchClause
                if( factory != null && factory.Endpoint.Address != null )
                    Logger.DoLog( level, "EndpointCache:GetChannel({0}): Got exception! : {1}", factory.Endpoint.Address, ex );
                else
                    Logger.DoLog( "EndpointCache:GetChannel(): Got exception!", level, ex );
                // throw; keeps the original exception and stack for the caller.
                throw;
            }
        }

        /// <summary>
        /// The obsolete overloads have no clientIdentifier and all work on the shared client entry.
        /// </summary>
        [Obsolete]
        public static T GetChannel<T>( ChannelFactory<T> factory, Logger.LogLevel level = Logger.LogLevel.Warn )
        {
            return GetChannel( "", factory, TimeSpan.Zero, false, level );
        }

        [Obsolete]
        public static T GetChannel<T>( ChannelFactory<T> factory, TimeSpan openTimeout, Logger.LogLevel level )
        {
            return GetChannel( "", factory, openTimeout, false, level );
        }

        [Obsolete]
        public static T GetChannel<T>( ChannelFactory<T> factory, TimeSpan openTimeout, bool forceCreateNewChannel, Logger.LogLevel level )
        {
            return GetChannel( "", factory, openTimeout, forceCreateNewChannel, level );
        }

        /// <summary>
        /// Builds or reuses a factory for strEpa with 30 s to open and close, no receive limit, 10
        /// min to send and reliable on; these apply only when the factory is new. An empty strEpa
        /// is rejected as well as a null one.
        /// </summary>
        public static T GetChannel<T>( string clientIdentifier, string strEpa, Logger.LogLevel level = Logger.LogLevel.Warn )
        {
            if( string.IsNullOrEmpty( strEpa ) )
                throw new ArgumentNullException( "strEpa", "Can't get a channel because EndpointAddress is null." );
            return GetChannel( clientIdentifier,
                GetFactory<T>( clientIdentifier, strEpa, TimeSpan.FromSeconds( 30 ), TimeSpan.FromSeconds( 30 ), TimeSpan.MaxValue,
                    TimeSpan.FromMinutes( 10 ), true ), level );
        }

        /// <summary>
        /// The timeouts reach the factory only when it is new; openTimeout is also used to open a
        /// new channel.
        /// </summary>
        public static T GetChannel<T>( string clientIdentifier, string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout,
            TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable, bool forceCreateNewChannel = false )
        {
            if( string.IsNullOrEmpty( strEpa ) )
                throw new ArgumentNullException( "strEpa", "Can't get a channel because EndpointAddress is null." );
            return GetChannel( clientIdentifier,
                GetFactory<T>( clientIdentifier, strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable ), openTimeout,
                forceCreateNewChannel );
        }

        /// <summary>
        /// Always uses the shared client identifier; strName selects the endpoint configuration for
        /// a new factory.
        /// </summary>
        public static T GetChannel<T>( string strName, EndpointAddress epa, Logger.LogLevel level = Logger.LogLevel.Warn )
        {
            if( epa == null )
                throw new ArgumentNullException( "epa", "Can't get a channel because EndpointAddress is null." );
            return GetChannel( "", GetFactory<T>( "", strName, epa ), level );
        }

        /// <summary>
        /// Shared client identifier; forceCreateNewChannel true always replaces the cached channel.
        /// </summary>
        public static T GetChannel<T>( string strName, EndpointAddress epa, TimeSpan openTimeout, Logger.LogLevel level,
            bool forceCreateNewChannel )
        {
            if( epa == null )
                throw new ArgumentNullException( "epa", "Can't get a channel because EndpointAddress is null." );
            return GetChannel( "", GetFactory<T>( "", strName, epa ), openTimeout, forceCreateNewChannel, level );
        }

        [Obsolete]
        public static T GetChannel<T>( string strEpa, Logger.LogLevel level = Logger.LogLevel.Warn )
        {
            if( string.IsNullOrEmpty( strEpa ) )
                throw new ArgumentNullException( "strEpa", "Can't get a channel because EndpointAddress is null." );
            return GetChannel(
                GetFactory<T>( "", strEpa, TimeSpan.FromSeconds( 30 ), TimeSpan.FromSeconds( 30 ), TimeSpan.MaxValue,
                    TimeSpan.FromMinutes( 10 ), true ), level );
        }

        [Obsolete]
        public static T GetChannel<T>( string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout,
            TimeSpan sendTimeout, bool reliable )
        {
            if( string.IsNullOrEmpty( strEpa ) )
                throw new ArgumentNullException( "strEpa", "Can't get a channel because EndpointAddress is null." );
            return GetChannel( GetFactory<T>( "", strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable ),
                Logger.LogLevel.Warn );
        }

        /// <summary>
        /// Forwards to the clientIdentifier overload with the shared identifier, which also rejects
        /// an empty strEpa.
        /// </summary>
        [Obsolete]
        public static T GetChannel<T>( string strEpa, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan receiveTimeout,
            TimeSpan sendTimeout, bool reliable, bool forceCreateNewChannel )
        {
            return GetChannel<T>( "", strEpa, openTimeout, closeTimeout, receiveTimeout, sendTimeout, reliable, forceCreateNewChannel );
        }

        [Obsolete]
        public static T GetChannel<T>( string strName, EndpointAddress epa, TimeSpan openTimeout )
        {
            if( epa == null )
                throw new ArgumentNullException( "epa", "Can't get a channel because EndpointAddress is null." );
            return GetChannel( "", GetFactory<T>( "", strName, epa ), openTimeout, Logger.LogLevel.Warn );
        }

        [Obsolete]
        public static T GetChannel<T>( string strName, EndpointAddress epa, TimeSpan openTimeout, Logger.LogLevel level )
        {
            if( epa == null )
                throw new ArgumentNullException( "epa", "Can't get a channel because EndpointAddress is null." );
            return GetChannel( GetFactory<T>( "", strName, epa ), openTimeout, level );
        }

        public static void ReleaseAllChannels( string clientIdentifier )
        {
            // Zero timeout: CloseChannel turns it into TimeSpan.MinValue for every channel.
            ReleaseAllChannels( clientIdentifier, TimeSpan.Zero );
        }

        /// <summary>
        /// Closes each channel with closeTimeout and then its factory, then drops the client. If a
        /// close throws, the client's entries stay cached, and the exception is logged and
        /// rethrown. A null clientIdentifier makes ContainsKey throw, which is logged the same way.
        /// </summary>
        public static void ReleaseAllChannels( string clientIdentifier, TimeSpan closeTimeout )
        {
            try
            {
                Logger.DoLog( Logger.LogLevel.Info, "EndpointCache:ReleaseAllChannels({0}, {1})", clientIdentifier, closeTimeout );
                lock( LockObject )
                {
                    if( DictChannels.ContainsKey( clientIdentifier ) )
                    {
                        foreach( var item in DictChannels[clientIdentifier] )
                        {
                            item.Value.CloseChannel( closeTimeout );
                            item.Value.CloseFactory();
                        }
                        DictChannels.Remove( clientIdentifier );
                    }
                }
            }// ReSharper disable EmptyGeneralCatchClause
            catch( Exception ex )
            {
                // ReSharper restore EmptyGeneralCatchClause
                Logger.DoLog( "EndpointCache:ReleaseAllChannels(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        public static void ReleaseAllChannels()
        {
            ReleaseAllChannels( TimeSpan.Zero );
        }

        /// <summary>
        /// Same as the per-client overload for every client. DictChannels is cleared only if no
        /// close throws.
        /// </summary>
        public static void ReleaseAllChannels( TimeSpan closeTimeout )
        {
            try
            {
                Logger.DoLog( Logger.LogLevel.Info, "EndpointCache:ReleaseAllChannels({0})", closeTimeout );
                lock( LockObject )
                {
                    foreach( var clientChannels in DictChannels )
                    {
                        foreach( var item in clientChannels.Value )
                        {
                            item.Value.CloseChannel( closeTimeout );
                            item.Value.CloseFactory();
                        }
                    }
                    DictChannels.Clear();
                }
            }// ReSharper disable EmptyGeneralCatchClause
            catch( Exception ex )
            {
                // ReSharper restore EmptyGeneralCatchClause
                Logger.DoLog( "EndpointCache:ReleaseAllChannels(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <summary>
        /// Removes the shared client's entries at address for every contract type.
        /// </summary>
        public static void RemoveEndpoints( EndpointAddress address )
        {
            RemoveEndpoints( "", address, typeof ( bool ), false );
        }

        /// <summary>
        /// With useType false, type is ignored and every contract at address is removed.
        /// </summary>
        public static void RemoveEndpoints( EndpointAddress address, Type type, bool useType )
        {
            RemoveEndpoints( "", address, type, useType );
        }

        public static void RemoveEndpoints( string clientIdenitifier, EndpointAddress address, Type type, bool useType )
        {
            RemoveEndpointChannelsAndFactories( clientIdenitifier, address, type, useType );
        }

        #region Creation and handling of Channels

        /// <summary>
        /// Records a factory for key without creating a channel. An existing entry keeps its
        /// channel, event and name and only gets the new factory; the factory it held is not closed
        /// here. Must run under LockObject.
        /// </summary>
        private static void AddChannelFactory<T>( string clientIdentifier, ChannelFactory<T> factory, string name,
            EndpointIdentifier key )
        {
            Dictionary<EndpointIdentifier, CachedObjects> channels = GetChannels( clientIdentifier );

            CachedObjects cachedObjects;
            if( !channels.TryGetValue( key, out cachedObjects ) )
                channels[key] = new CachedObjects( factory, name );
            else
            {
                // Same factory instance already cached: nothing changes and nothing is logged.
                if( ReferenceEquals( factory, cachedObjects.ChannelFactory ) )
                    return;
                // The channel of the old factory is closed and the old factory released.
                cachedObjects.CloseChannel( TimeSpan.Zero );
                cachedObjects.ChannelFactory?.Abort();
                cachedObjects.ChannelFactory = factory;
                cachedObjects.Name = name;
                Logger.DoLog( "Updating existing CachedObjects: {0}", cachedObjects );
            }
        }

        /// <summary>
        /// Creates the client's dictionary on first use, so lookups for a new client never fail.
        /// Must run under LockObject, as all its callers do.
        /// </summary>
        private static Dictionary<EndpointIdentifier, CachedObjects> GetChannels( string clientIdentifier )
        {
            Dictionary<EndpointIdentifier, CachedObjects> endpointCacheDictionary;
            if( !DictChannels.TryGetValue( clientIdentifier, out endpointCacheDictionary ) )
            {
                endpointCacheDictionary = new Dictionary<EndpointIdentifier, CachedObjects>();
                DictChannels[clientIdentifier] = endpointCacheDictionary;
            }
            return endpointCacheDictionary;
        }

        private static void CheckMethodType( MethodInfo mi, Type interfaceType )
        {
        }

        /// <summary>
        /// Creates an unopened channel and an unsignaled event and stores both, with factory and
        /// name, as the key's entry. The caller must hold LockObject, and must then call
        /// OpenChannel with the returned event outside the lock; otherwise threads that find the
        /// entry wait the full 30 s.
        /// </summary>
        private static IClientChannel CreateAndAddChannel<T>( string clientIdentifier, ChannelFactory<T> factory, string name,
            EndpointIdentifier key, out ManualResetEvent mEvent )
        {
            var channel = (IClientChannel)factory.CreateChannel();
            mEvent = new ManualResetEvent( false );
            Dictionary<EndpointIdentifier, CachedObjects> channels = GetChannels( clientIdentifier );
            CachedObjects cachedObjects;
            if( channels.TryGetValue( key, out cachedObjects ) )
            {
                // An entry that still holds a channel has that channel closed before the entry is
                // replaced, so the replaced channel is not left open.
                if( cachedObjects.Channel != null )
                    cachedObjects.CloseChannel( TimeSpan.MinValue );
                else
                    cachedObjects.AssignChannel( channel, mEvent );
                // The existing entry's name is kept so GetFactory still finds its factory.
                name = cachedObjects.Name;
            }
            // The entry is always replaced, so the one-day age restarts now.
            channels[key] = new CachedObjects( factory, channel, mEvent, name );
            return channel;
        }

        /// <summary>
        ///   <para>Force to create a new channel no matter what the current channel looks like</para>
        /// </summary>
        private static T ForceCreateChannel<T>( string clientIdentifier, ChannelFactory<T> factory, Logger.LogLevel level )
        {
            // Unlike GetChannel, the cached channel is replaced whatever its state or age. The new
            // one is opened with the binding's OpenTimeout rather than a caller value. Failures
            // are logged at level and rethrown.
            try
            {
                Type interfaceType = typeof ( T );
                var key = new EndpointIdentifier( factory.Endpoint.Address, interfaceType );
                ManualResetEvent mEvent;
                IClientChannel newChannel;
                lock( LockObject )
                {
                    Dictionary<EndpointIdentifier, CachedObjects> channels = GetChannels( clientIdentifier );
                    CachedObjects cachedObjects;
                    if( channels.TryGetValue( key, out cachedObjects ) && cachedObjects.Channel != null )
                    {
                        // Closed and removed under the lock before the replacement is added, so no
                        // other thread can pick up the old channel afterwards.
                        cachedObjects.CloseChannel( TimeSpan.Zero );
                        channels.Remove( key );
                        Logger.DoLog( "EndpointCache.CreateChannel(): RE-creating new channel for " + typeof ( T ).Name );
                    }
                    else
                        Logger.DoLog( "EndpointCache.CreateChannel(): Creating new channel for " + typeof ( T ).Name );

                    newChannel = CreateAndAddChannel( clientIdentifier, factory, "", key, out mEvent );
                }

                // Opened outside the lock; threads that find the new entry meanwhile wait on
                // mEvent.
                OpenChannel( newChannel, factory.Endpoint.Binding.OpenTimeout, mEvent );
                return (T)newChannel;
            } // ReSharper disable EmptyGeneralCatchClause
            catch( Exception ex )
            {
                // ReSharper restore EmptyGeneralCatchClause
                if( factory != null && factory.Endpoint.Address != null )
                    Logger.DoLog( level, "EndpointCache:CreateChannel({0}): Got exception! : {1}", factory.Endpoint.Address, ex );
                else
                    Logger.DoLog( "EndpointCache:CreateChannel(): Got exception!", level, ex );
                // throw; keeps the original exception and stack.
                throw;
            }
        }

        /// <summary>
        /// Returns the cached factory for clientIdentifier, epa and T when it was stored under the
        /// same strName and IsChannelInUsableState accepts it. Otherwise it builds a
        /// ChannelFactory&lt;T&gt; from the endpoint configuration named strName, with epa as its
        /// address.
        /// </summary>
        private static ChannelFactory<T> GetFactory<T>( string clientIdentifier, string strName, EndpointAddress epa )
        {
            try
            {
                lock( LockObject )
                {
                    // Checked inside the try so the exception is logged like any other before it
                    // is rethrown.
                    if( epa == null )
                        throw new ArgumentNullException( "epa", "Can't get a Channel for communicating to client because EndpointAddress is invalid" );
                    Dictionary<EndpointIdentifier, CachedObjects> channels = GetChannels( clientIdentifier );
                    var key = new EndpointIdentifier( epa, typeof ( T ) );
                    CachedObjects cachedObjects;
                    if( channels.TryGetValue( key, out cachedObjects ) && cachedObjects.Name == strName )
                    {
                        // An unusable factory is dropped together with its channel before a new
                        // one is built, so GetChannel cannot hand out the stale channel later.
                        if( IsChannelInUsableState( cachedObjects.ChannelFactory ) )
                        {
                            Logger.DoLog( "EndpointCache.GetFactory(): returning existing ChannelFactory for <" + strName + "> with epa: " +
                                epa );
                            return (ChannelFactory<T>)cachedObjects.ChannelFactory;
                        }
                        Logger.DoLog( "EndpointCache.GetFactory(): removing because it is in a bad state <" + cachedObjects.ChannelFactory.State + " for ChannelFactory for <" + strName + "> with epa: " + epa, Logger.LogLevel.Warn );
                        // Called while LockObject is held. Monitor locks are re-entrant, so the
                        // nested lock in RemoveDictChannelsEntry does not block.
                        RemoveDictChannelsEntry<T>( clientIdentifier, epa.ToString() );
                    }
                    // WCF reads the binding and behaviors for this factory from the endpoint
                    // configuration named strName.
                    var factory = new ChannelFactory<T>( strName, epa );
                    // After a name mismatch the entry still exists, so AddChannelFactory swaps in
                    // this factory and the entry keeps its channel and its old name.
                    AddChannelFactory( clientIdentifier, factory, strName, key );
                    Logger.DoLog( "EndpointCache.GetFactory(): Creating new ChannelFactory for " + strName + " with epa: " + epa );
                    return factory;
                }
            }// ReSharper disable EmptyGeneralCatchClause
            catch( Exception ex )
            {
                // ReSharper restore EmptyGeneralCatchClause
                Logger.DoLog( "EndpointCache:GetFactory(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <summary>
        /// Same lookup by address text and T, with no name compared. The timeouts and the reliable
        /// flag only shape a factory built here; a cached usable factory is returned with the
        /// settings it was first made with.
        /// </summary>
        private static ChannelFactory<T> GetFactory<T>( string clientIdentifier, string epa, TimeSpan openTimeout, TimeSpan closeTimeout,
            TimeSpan receiveTimeout, TimeSpan sendTimeout, bool reliable )
        {
            try
            {
                lock( LockObject )
                {
                    // The cast makes this a plain reference test for null.
                    if( (object)epa == null )
                        throw new ArgumentNullException( "epa", "Can't get a Channel for communicating to client because EndpointAddress is invalid" );
                    Dictionary<EndpointIdentifier, CachedObjects> channels = GetChannels( clientIdentifier );
                    // new EndpointAddress throws for text that is not a valid URI; the catch below
                    // logs it and rethrows.
                    var key = new EndpointIdentifier( new EndpointAddress( epa ), typeof ( T ) );
                    CachedObjects cachedObjects;
                    if( channels.TryGetValue( key, out cachedObjects ) )
                    {
                        if( IsChannelInUsableState( cachedObjects.ChannelFactory ) )
                        {
                            Logger.DoLog( "EndpointCache.GetFactory(): returning existing ChannelFactory with epa: " + epa );
                            return (ChannelFactory<T>)channels[key].ChannelFactory;
                        }
                        Logger.DoLog( "EndpointCache.GetFactory(): removing because it is in a bad state <" + cachedObjects.ChannelFactory.State + " for ChannelFactory with epa: " + epa, Logger.LogLevel.Warn );
                        // Closes the old channel and factory and removes the entry;
                        // AddChannelFactory below then inserts a fresh one.
                        RemoveDictChannelsEntry<T>( clientIdentifier, epa );
                    }
                    ChannelFactory<T> factory = GetChannelFactoryInternal<T>( "", epa, reliable, closeTimeout, openTimeout, receiveTimeout,
                        sendTimeout );
                    AddChannelFactory( clientIdentifier, factory, "", key );
                    Logger.DoLog( "EndpointCache.GetFactory(): Creating new ChannelFactory with epa: " + epa );
                    return factory;
                }
            }// ReSharper disable EmptyGeneralCatchClause
            catch( Exception ex )
            {
                // ReSharper restore EmptyGeneralCatchClause
                Logger.DoLog( "EndpointCache:GetFactory(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        /// <summary>
        /// Opens a freshly created channel for the thread that created it, outside LockObject. It
        /// always signals channelOpenedEvent in the finally, so threads waiting in GetChannel wake
        /// whether the open worked or not. At most two attempts are made, and only a
        /// TimeoutException earns the second; any other exception leaves at once.
        /// </summary>
        private static void OpenChannel( IClientChannel clientChannel, TimeSpan openTimeout, ManualResetEvent channelOpenedEvent )
        {
            try
            {
                // Counts timed-out attempts: 0 before the first, 1 before the second. Reaching 2
                // rethrows.
                int retry = 0;
                while( retry <= 1)
                {
                    try
                    {
                        // A zero timeout selects the parameterless Open and the channel's own
                        // default. Doubling zero stays zero, so both attempts then use that
                        // default.
                        if( openTimeout == TimeSpan.Zero )
                        {
                            clientChannel.Open();
                        }
                        else
                        {
                            clientChannel.Open( openTimeout );
                        }
                        if (retry == 1) Logger.DoLog("OpenChannel succeeded now after retry");
                        return;
                    }
                    catch (TimeoutException tex)
                    {
                        // Logged only before the second attempt; the final failure reaches the
                        // caller through the rethrow instead.
                        if (retry == 0) Logger.DoLog("OpenChannel got TimeoutException, trying once more : " + tex);
                        // Add throws OverflowException when the sum passes TimeSpan.MaxValue, for
                        // example when the timeout already is TimeSpan.MaxValue. The timeout then
                        // stays as it was and the retry still runs.
                        try
                        {
                            // The second attempt gets twice the time: 10 s becomes 20 s, so two
                            // attempts at a 10 s timeout take up to 30 s in all.
                            openTimeout = openTimeout.Add(openTimeout);
                        } // ReSharper disable once EmptyGeneralCatchClause
                        catch (Exception)
                        {
                        }
                        retry++;
                        // A faulted channel cannot be opened again, so a fault skips the second
                        // attempt. throw; keeps the original TimeoutException and its stack.
                        if (retry > 1 || clientChannel.State == CommunicationState.Faulted) throw;
                    }
                }
            }
            finally
            {
                try
                {
                    // Set in the finally so that a failed open does not leave every thread that
                    // found this channel in the cache blocked for the full 30000 ms wait in
                    // GetChannel.
                    channelOpenedEvent.Set();
                } // ReSharper disable once EmptyGeneralCatchClause
                catch( Exception e )
                {
                    // CloseChannel on another thread may already have closed the event, and Set on
                    // a closed handle throws. That must not replace the open result or its
                    // exception, so it is only logged.
                    Logger.DoLog( Logger.LogLevel.Warn, "Got exception when trying to call Set on channelOpenedEvent: {0}", e );
                }
            }
        }

        /// <summary>
        /// Closes the entry's channel and factory and removes the entry. The indexers throw
        /// KeyNotFoundException when the client or key is missing; both callers reach it only after
        /// finding the entry.
        /// </summary>
        private static void RemoveDictChannelsEntry<T>( string clientIdentifier, string epa )
        {
            // Key rebuilt from the address text and T.
            var key = new EndpointIdentifier( new EndpointAddress( epa ), typeof ( T ) );

            // Re-entrant when the caller already holds LockObject, as GetFactory does.
            lock( LockObject )
            {
                Dictionary<EndpointIdentifier, CachedObjects> dicChannels = DictChannels[clientIdentifier];
                CachedObjects cachedObjects = dicChannels[key];
                cachedObjects.CloseChannel( TimeSpan.Zero );
                cachedObjects.CloseFactory();
                dicChannels.Remove( key );
            }
        }

        /// <summary>
        /// Closes and removes every entry of the client at address: for all contracts, or only for
        /// interfaceType when useType is set. An unknown client is ignored.
        /// </summary>
        private static void RemoveEndpointChannelsAndFactories( string clientIdentitifer, EndpointAddress address, Type interfaceType,
            bool useType )
        {
            try
            {
                lock( LockObject )
                {
                    if( !DictChannels.ContainsKey( clientIdentitifer ) )
                        return;
                    Dictionary<EndpointIdentifier, CachedObjects> dictChannels = DictChannels[clientIdentitifer];

                    // Keys are collected and removed after the loop, because removing from a
                    // Dictionary while enumerating it throws InvalidOperationException.
                    var removeList = new List<EndpointIdentifier>();
                    foreach( var item in dictChannels )
                    {
                        // Addresses match as lower-cased text, the same rule EndpointIdentifier
                        // uses. A null address throws NullReferenceException, which is logged and
                        // rethrown.
                        if( item.Key.EndpointAddress.ToString().ToLowerInvariant() == address.ToString().ToLowerInvariant() )
                        {
                            if( (!useType || item.Key.InterfaceType == interfaceType) )
                            {
                                removeList.Add( item.Key );
                                // Closing happens during the scan; if one close throws, the
                                // entries collected so far are already closed but stay in the
                                // dictionary.
                                item.Value.CloseChannel( TimeSpan.Zero );
                                item.Value.CloseFactory();
                            }
                        }
                    }

                    foreach( EndpointIdentifier removeKey in removeList )
                    {
                        Logger.DoLog( "EndpointCache.RemoveEndpointChannels(): Removing Channel for endpoint '{0}'", removeKey.EndpointAddress );
                        dictChannels.Remove( removeKey );
                    }
                }
            }// ReSharper disable EmptyGeneralCatchClause
            catch( Exception ex )
            {
                // ReSharper restore EmptyGeneralCatchClause
                Logger.DoLog( "EndpointCache:RemoveEndpointChannels(): Got exception!", Logger.LogLevel.Error, ex );
                throw;
            }
        }

        #endregion
    }
}
