/*
 * Notification that an item of a list association of an Isa95Base parent moved from one position
 * to another. It stores the source and destination indices.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// List items index changed
    /// </summary>
    [Serializable]
    public class ListMovedArgs : AssociationUpdateArgs
    {
        /// <summary>
        /// Both indices are stored as given, with no range or equality check. Moving the item at 3
        /// to position 1 gives IndexFrom 3 and IndexTo 1.
        /// </summary>
        internal ListMovedArgs(Isa95Base parentObject, AssociationIds associationId, int indexFrom, int indexTo, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            IndexFrom = indexFrom;
            IndexTo = indexTo;
        }

        /// <summary>
        /// Source index
        /// </summary>
        public int IndexFrom { get; }

        /// <summary>
        /// Destination index
        /// </summary>
        public int IndexTo { get; }

        /// <summary>
        /// The output is "IndexFrom:3, IndexTo:1, " followed by the association and base text.
        /// Exceptions raised while appending are swallowed.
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
