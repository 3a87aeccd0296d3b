using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event arguments containing setup data.
    /// </summary>
    public class SetupCollectionEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public SetupCollectionEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the setup collection.
        /// </summary>
        /// <param name="setupCollection"> Setup collection.</param>
        internal SetupCollectionEventArgs(SetupCollection setupCollection)
        {
            // The collection is stored as given, including null, so subscribers must check it
            // before use.
            SetupCollection = setupCollection;
        }

        /// <summary>
        /// Returns setup collection. Could be otherwise NULL.
        /// </summary>
        public SetupCollection SetupCollection { get; private set; }



        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // A missing collection prints as an empty string instead of throwing.
            if (SetupCollection != null)
            {
                return SetupCollection.ToString();
            }

            return string.Empty;
        }
    }
}
