/*
 * Holds a coupler's object id, registers the coupler with the session's object cache when it is
 * given a negative id, and treats id zero as both not loaded and empty.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    [Serializable]
    internal class Coupler
    {
        private int _nOid;

        internal Coupler()
        {
        }

        internal Coupler(int nOid)
        {
            _nOid = nOid;
        }

        internal void SetOID(int nOID, Session session)
        {
            _nOid = nOID;
            // Only negative ids are registered as newly created; zero or positive ids just replace
            // the stored value.
            if (_nOid >= 0)
                return;
            session.ObjectCache.AddNewlyCreatedCoupler(this);
        }

        internal int OID => _nOid;

        internal bool IsLoaded => _nOid != 0;

        internal bool IsEmpty => _nOid == 0;

        public override string ToString()
        {
            var builder = new StringBuilder();

            try
            {
                builder.AppendFormatSafe("Coupler OID: '{0}',", OID);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
