/*
 * Notification that a set association of a PersistBase parent was emptied. The removed objects are
 * taken as an array and exposed as a list.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Set cleared
    /// </summary>
    [Serializable]
    public class SetClearedArgs : AssociationUpdateArgs
    {
        internal SetClearedArgs(PersistBase parentObject, AssociationIds associationId, CMVariant[] deletedObjects, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            // The array is copied into a new List, so later changes to the caller's array do not
            // show here. A null array makes the List constructor throw ArgumentNullException.
            DeletedObjects = new List<CMVariant>(deletedObjects);
        }

        /// <summary>
        /// Removed items
        /// </summary>
        public List<CMVariant> DeletedObjects { get; }

        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                // The removed objects are logged first, then the association and base text.
                s.AppendFormatSafe("DeletedObjects:{0}, ", DeletedObjects.Log());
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
