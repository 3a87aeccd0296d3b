/*
 * Bundles a cached proxy session with the endpoint address it was opened against, the client ID
 * and the managed ID of the thread that built it. Identity comes only from the endpoint address:
 * Equals, GetHashCode and both operators compare addresses, so two entries for one address are
 * equal even when their sessions or client IDs differ. All values are set in the constructor, and
 * no member of the class changes them afterwards.
 */
#region Imports

using System;
using System.ServiceModel;
using System.Threading;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	///<summary>
	///   Internal Sessioncache info object which is used to cache the session in our proxy session cache
	///</summary>
	internal class SessionCacheInfo
	{
        #region Private Members

        private readonly Session _session;
        private readonly EndpointAddress _address;

        #endregion Private Members

        internal SessionCacheInfo(Session session, EndpointAddress address, String clientId)
		{
            _session = session;
            _address = address;

            ClientId = clientId;
            // Captured at construction, so it records the creating thread, not the thread that
            // later reads the entry.
            ThreadId = Thread.CurrentThread.ManagedThreadId;
		}

		#region Public Properties

        /// <summary>
        /// Gets the session
        /// </summary>
		internal Session Session
		{
            get { return _session; }
        }

        /// <summary>
        /// The endpoint address (uri)
        /// </summary>
        internal EndpointAddress EndpointAddress
        {
            get { return _address; }
        }

        /// <summary>
        /// Gets the client-ID
        /// </summary>
        internal String ClientId { get; private set; }
        
        /// <summary>
        /// Session id returned from server, or an empty string
        /// if there is no session.
        /// </summary>
        internal string SessionId
        {
            get
            {
                // A null session is allowed; callers then get String.Empty instead of an
                // exception.
                if (_session != null)
                {
                    return _session.SessionId;
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Who creates this info object
        /// </summary>
        internal Int32 ThreadId { get; private set; }

        #endregion Public Properties

        #region Overrides of Object

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires an exact type match, so an instance of a derived class never equals a
            // SessionCacheInfo.
            if (obj.GetType() != typeof(SessionCacheInfo))
            {
                return false;
            }

            return Equals((SessionCacheInfo)obj);
        }

        #endregion Overrides of Object

        #region Equality Members

        public Boolean Equals(SessionCacheInfo other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Static object.Equals treats two null addresses as equal and a single null as
            // unequal, and otherwise uses the address's own Equals.
            return Equals(other._address, _address);
        }

        #endregion Equality Members

        public override int GetHashCode()
    	{
    		// Null maps to 0, so entries whose null addresses compare equal also hash alike.
    		if (_address == null)
    		{
    			return 0;
    		}

			return _address.GetHashCode();
    	}

        public static bool operator ==(SessionCacheInfo left, SessionCacheInfo right)
        {
            // Static object.Equals settles null or identical operands first, then calls the
            // Equals(object) override above.
            return Equals(left, right);
        }

        public static bool operator !=(SessionCacheInfo left, SessionCacheInfo right)
        {
            return !Equals(left, right);
        }
    }
}
