/*
 * Stores a session along with the endpoint address and client id it belongs to, and the managed id
 * of the thread that created the record. Equality and hashing look only at the endpoint address,
 * so two records for different sessions or clients at the same address are equal.
 */
using System.ServiceModel;
using System.Threading;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    internal class SessionCacheInfo
    {
        private readonly Session _session;
        private readonly EndpointAddress _address;

        internal SessionCacheInfo(Session session, EndpointAddress address, string clientId)
        {
            _session = session;
            _address = address;
            ClientId = clientId;
            ThreadId = Thread.CurrentThread.ManagedThreadId;
        }

        internal Session Session
        {
            get { return _session; }
        }

        internal EndpointAddress EndpointAddress
        {
            get { return _address; }
        }

        internal string ClientId { get; private set; }

        internal string SessionId
        {
            // Gives an empty string instead of null when no session was supplied.
            get { if (null != _session) return _session.SessionId; return string.Empty; }
        }

        internal int ThreadId { get; private set; }

        #region Base Override Overload Operator

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so an instance of a subclass is never equal to a
            // SessionCacheInfo, even at the same address.
            if (!(obj.GetType() == typeof(SessionCacheInfo))) return false;
            return Equals((SessionCacheInfo)obj);
        }

        public bool Equals(SessionCacheInfo other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Static object.Equals treats two null addresses as equal and otherwise uses
            // EndpointAddress's own equality.
            return Equals(other._address, _address);
        }

        public override int GetHashCode()
        {
            // A null address hashes to 0, consistent with Equals treating null addresses as equal.
            return _address != null ? _address.GetHashCode() : 0;
        }

        public static bool operator ==(SessionCacheInfo left, SessionCacheInfo right)
        {
            // Two arguments resolve this to static object.Equals, which handles nulls and then
            // calls the override, so the operator does not recurse.
            return Equals(left, right);
        }

        public static bool operator !=(SessionCacheInfo left, SessionCacheInfo right)
        {
            return !Equals(left, right);
        }

        #endregion
    }
}
