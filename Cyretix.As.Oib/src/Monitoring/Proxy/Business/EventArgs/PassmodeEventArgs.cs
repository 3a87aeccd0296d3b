using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;


namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing PassMode data.
    /// </summary>
    public class PassmodeEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public PassmodeEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the pass mode collection.
        /// </summary>
        /// <param name="passModeCollection"> PassMode collection.</param>
        internal PassmodeEventArgs(PassmodeCollection passModeCollection)
        {
            // The collection is stored as given, including null, so subscribers must check the
            // property before use.
            PassModeCollection = passModeCollection;
        }

        /// <summary>
        /// Returns PassMode collection. Could be otherwise NULL.
        /// </summary>
        public PassmodeCollection PassModeCollection { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // A missing collection prints as an empty string instead of throwing.
            if (PassModeCollection != null)
            {
                return PassModeCollection.ToString();
            }

            return string.Empty;
        }
    }
}
