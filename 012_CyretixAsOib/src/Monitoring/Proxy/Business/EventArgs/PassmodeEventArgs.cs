/*
 * Hands a PassmodeCollection to event handlers; the private setter means only the internal
 * constructor can supply it.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public class PassmodeEventArgs
    {
        public PassmodeEventArgs()
        {
        }

        internal PassmodeEventArgs(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.PassmodeCollection passModeCollection)
        {
            this.PassModeCollection = passModeCollection;
        }

        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.PassmodeCollection PassModeCollection { get; private set; }

        #region object
        /// <summary>
        /// Returns the collection's own text, or an empty string when the parameterless constructor
        /// left the collection null.
        /// </summary>
        public override string ToString()
        {
            if (PassModeCollection != null)
            {
                return PassModeCollection.ToString();
            }

            return String.Empty;
        }
        #endregion
    }
}
