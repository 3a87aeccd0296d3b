/*
 * Notification that a list association of an Isa95Base parent was emptied. It carries the list
 * values that were removed, plus a map from each child object removed with them to its path. That
 * map is exposed both as a key sequence and as the full dictionary, and both views read the same
 * stored instance.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// List cleared
    /// </summary>
    [Serializable]
    public class ListClearedArgs : AssociationUpdateArgs
    {
        /// <summary>
        /// Maps each removed child object to its path. Both RemovedChildren and
        /// RemovedChildrenWithPath read this one instance, so the two views agree.
        /// </summary>
        private readonly Dictionary<PersistBase, string> _removedChildren;

        /// <summary>
        /// The list and the children dictionary are both kept by reference. removedChildren must
        /// not be null, because both getters dereference it directly.
        /// </summary>
        internal ListClearedArgs(Isa95Base parentObject, AssociationIds associationId, List<CMVariant> deletedObjects, int newVersion, int oldVersion, Dictionary<PersistBase, string> removedChildren, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            DeletedObjects = deletedObjects;
            _removedChildren = removedChildren;
        }

        /// <summary>
        /// Removed items
        /// </summary>
        public List<CMVariant> DeletedObjects { get; }

        /// <summary>
        /// All child items that are removedChildren like properties, but not associations (for example stuff moved to 'remove' folder, children)
        /// </summary>
        public IEnumerable<PersistBase> RemovedChildren
        {
            // Keys is a live view of the stored dictionary, so it reflects any later change to
            // that dictionary.
            get { return _removedChildren.Keys; }
        }

        /// <summary>
        /// Removed children with their path
        /// </summary>
        public IDictionary<PersistBase, string> RemovedChildrenWithPath
        {
            // Returns the stored instance through a mutable interface, so edits made through it
            // also change what RemovedChildren yields.
            get { return _removedChildren; }
        }

        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                // Removed values are logged first, then the child-to-path map, then the
                // association and base text.
                s.AppendFormatSafe("DeletedObjects:{0}, ", DeletedObjects.Log());
                s.AppendFormatSafe("RemovedChildren:{0}, ", _removedChildren.Log());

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
