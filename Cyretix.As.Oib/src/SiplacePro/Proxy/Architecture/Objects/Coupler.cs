using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Simple class that can be assigned to a 1:1-Link. It has no public functionality, all necessary methods are
    /// implemented as internal.
    /// </summary>
    [Serializable]
    internal class Coupler
    {
        private long _nOid;

        internal Coupler()
        {
        }

        internal Coupler(int nOid)
        {
            _nOid = nOid;
        }

        internal void SetOID(long nOID, Session session)
        {
            _nOid = nOID;
            // A negative OID marks a new coupler; it is registered in the session cache so it can
            // be tracked until saved.
            if (_nOid < 0)
            {
                session.ObjectCache.AddNewlyCreatedCoupler(this);
            }
        }

        internal long OID => _nOid;

        /// <summary>
        /// Zero means no link is assigned; a negative value still counts as loaded.
        /// </summary>
        internal bool IsLoaded => _nOid != 0;

        internal bool IsEmpty => _nOid == 0;


        public override string ToString()
        {
            var sb = new StringBuilder();
            // Formatting errors are ignored so that ToString never throws, even while logging.
            try
            {
                sb.AppendFormatSafe("Coupler OID: '{0}',", OID);
            }
            catch (Exception)
            {
            }
            return sb.ToString();
        }
    }
}
