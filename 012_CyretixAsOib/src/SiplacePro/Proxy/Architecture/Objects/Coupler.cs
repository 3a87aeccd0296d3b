/*
 * Tracks the object id of a coupler. Zero means no object is bound, and a negative id set through
 * SetOID registers the coupler in the session's cache of newly created couplers.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Debug;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    [Serializable]
    class Coupler
    {
        long _nOid;

        #region "Constructors"

        internal Coupler()
        {
        } // constructor

        /// <summary>
        /// The int id is widened to long and not registered with any session, even if it is
        /// negative.
        /// </summary>
        internal Coupler(int nOid)
        {
            _nOid = nOid;
        } // Constructor

        #endregion

        #region "Methods"

        /// <summary>
        /// Only negative ids are registered with the session cache; zero or positive ids are just
        /// stored.
        /// </summary>
        internal void SetOID(long nOID, Session session)
        {
            _nOid = nOID;

            // if this is a negative number that means it is a new object
            if (_nOid < 0)
            {
                session.ObjectCache.AddNewlyCreatedCoupler(this);
            }
        } // SetOID

        #endregion

        #region "Properties"
        internal long OID => _nOid;

		/// <summary>
		/// A negative id of a new, unsaved coupler also counts as loaded, e.g. -3 gives true.
		/// </summary>
		internal bool IsLoaded => _nOid != 0;

		internal bool IsEmpty => _nOid == 0;

		#endregion

		#region "Object Methods"
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Formatting errors are swallowed, so ToString may return an empty string instead of
            // throwing.
            try
            {
                sb.AppendFormatSafe("Coupler OID: '{0}',", OID);
            }
            catch
            {
                
            }
            return sb.ToString();
        }
        #endregion
    } // class Coupler
} // end namespace
