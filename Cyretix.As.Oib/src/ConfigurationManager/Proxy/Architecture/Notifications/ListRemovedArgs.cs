using System;
using System.Collections.Generic;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Object removing from list
    /// </summary>
    [Serializable]
    public class ListRemovedArgs : AssociationUpdateArgs
    {
        /// <summary>
        /// Keys are the removed child objects; values are their paths.
        /// </summary>
        private readonly Dictionary<PersistBase, string> _removedChildren; // For ListRemovedArgs

        /// <summary>
        /// Only this overload takes removed children; the dictionary is stored by reference.
        /// </summary>
        internal ListRemovedArgs(Isa95Base parentObject, CMVariant removedValue, Dictionary<PersistBase, string> removedChildren, int index, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            Value = removedValue;
            Index = index;
            _removedChildren = removedChildren;
        }

        /// <summary>
        /// This overload sets no removed children and leaves ParentObject null, with
        /// ServiceDescription set instead.
        /// </summary>
        internal ListRemovedArgs(ServiceDescription parentObject, CMVariant removedValue, int index, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            Value = removedValue;
            Index = index;
            _removedChildren = new Dictionary<PersistBase, string>();
        }

        /// <summary>
        /// Removed object
        /// </summary>
        public CMVariant Value { get; }

        /// <summary>
        /// Index of the removed value starting at index 0
        /// </summary>
        public int Index { get; }

        /// <summary>
        /// All child objects that will be removed like properties, but not associations (for example stuff moved to 'remove' folder, children)
        /// </summary>
        public IEnumerable<PersistBase> RemovedChildren
        {
            // Exposes the live key collection of the stored dictionary.
            get { return _removedChildren.Keys; }
        }

        /// <summary>
        /// All child objects that will be removed like properties, but not associations (for example stuff moved to 'remove' folder, children).
        /// Returned with their paths
        /// </summary>
        public IDictionary<PersistBase, string> RemovedChildrenWithPath
        {
            get { return _removedChildren; }
        }

        /// <summary>
        /// Logs only the count of removed children, not their paths, to keep the line short.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                // Reading ReferenceTypeValue on a null Value throws, and the catch then returns an
                // empty string.
                s.AppendFormatSafe("RemovedObject:{0}, ", Value.ReferenceTypeValue);
                s.AppendFormatSafe("Index:{0}, ", Index);
                // LogCount formats the count of entries, not the entries themselves.
                s.AppendFormatSafe("#RemovedChildren:{0}, ", _removedChildren.LogCount());
                s.AppendFormatSafe("{0}, ", base.ToString());
            }
            catch
            {
                // Nothing TODO here
            }

            return s.ToString();
        }
    }
}
