/*
 * Notification that two items of a list association of an Isa95Base parent exchanged positions. It
 * stores the two indices involved.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Objects in a list swapped its index
    /// </summary>
    [Serializable]
    public class ListSwappedArgs : AssociationUpdateArgs
    {
        /// <summary>
        /// index1 becomes IndexFrom and index2 becomes IndexTo. Swapping slots 2 and 5 with index1
        /// = 2 gives IndexFrom 2 and IndexTo 5, and the list ends the same whichever order the
        /// caller passed them in.
        /// </summary>
        internal ListSwappedArgs(Isa95Base parentObject, AssociationIds associationId, int index1, int index2, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            IndexFrom = index1;
            IndexTo = index2;
        }

        /// <summary>
        /// From index
        /// </summary>
        public int IndexFrom { get; }

        /// <summary>
        /// To index
        /// </summary>
        public int IndexTo { get; }

        /// <summary>
        /// The output is both indices, then the association and base text. Exceptions raised while
        /// appending are caught, and the partial text is returned.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                s.AppendFormatSafe("IndexFrom:{0}, ", IndexFrom);
                s.AppendFormatSafe("IndexTo:{0}, ", IndexTo);
                s.AppendFormatSafe("{0}", base.ToString());
            }
            catch
            {
                // Nothing TODO here
            }

            return s.ToString();
        }
    }
}
