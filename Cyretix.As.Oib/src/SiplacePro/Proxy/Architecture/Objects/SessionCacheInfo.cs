/*
 * Records a session together with the endpoint address it was opened against and the managed
 * thread that created the record. Identity rests on the endpoint address alone: equality, both
 * operators and the hash code compare only the address, so records holding different sessions at
 * one address count as the same key.
 */
using System.ServiceModel;
using System.Threading;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    internal class SessionCacheInfo
    {
        readonly Session _session;
        readonly EndpointAddress _address;
        internal SessionCacheInfo(Session session, EndpointAddress address)
        {
            _session = session;
            _address = address;
            // Captured once, so it names the creating thread, not whichever thread later reads the
            // record.
            ThreadId = Thread.CurrentThread.ManagedThreadId;
        }
        internal Session Session
        {
            get => _session;
        }
        internal EndpointAddress EndpointAddress
        {
            get => _address;
        }
        internal string ClientId
        {
            get
            {
                return _session.ClientIdMessageInspector?.ClientId;
            }
        }
        internal string SessionId
        {
            get
            {
                // A missing session yields an empty string rather than null.
                if (_session != null)
                    return _session.SessionId;
                return string.Empty;
            }
        }
        internal int ThreadId { get; }
        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != typeof(SessionCacheInfo))
                return false;
            return Equals((SessionCacheInfo)obj);
        }
        public bool Equals(SessionCacheInfo other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return Equals(other._address, _address);
        }
        public override int GetHashCode()
        {
            // A null address hashes to 0, which agrees with Equals, where two null addresses
            // compare equal.
            if (_address == null)
                return 0;
            return _address.GetHashCode();
        }
        public static bool operator ==(SessionCacheInfo left, SessionCacheInfo right)
        {
            // The static object.Equals handles null on either side before calling the overridden
            // Equals.
            return Equals(left, right);
        }
        public static bool operator !=(SessionCacheInfo left, SessionCacheInfo right)
        {
            return !Equals(left, right);
        }
        public override string ToString()
        {
            // Any exception raised while formatting the session is swallowed, and an empty string
            // is returned instead.
            try
            {
                return string.Format("{0}", _session);
            }
            catch
            {
            }
            return string.Empty;
        }
    }
}
