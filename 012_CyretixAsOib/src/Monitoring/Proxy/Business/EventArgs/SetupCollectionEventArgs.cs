/*
 * Passes a SetupCollection to event handlers; the internal constructor is the only place it is
 * assigned.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public class SetupCollectionEventArgs
    {
        public SetupCollectionEventArgs()
        {
        }

        internal SetupCollectionEventArgs(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.SetupCollection setupCollection)
        {
            this.SetupCollection = setupCollection;
        }

        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.SetupCollection SetupCollection { get; private set; }

        #region object
        /// <summary>
        /// Forwards to the collection's text and falls back to an empty string when the
        /// parameterless constructor left the collection null.
        /// </summary>
        public override string ToString()
        {
            if (SetupCollection != null)
            {
                return this.SetupCollection.ToString();
            }

            return String.Empty;
        }
        #endregion
    }
}
