/*
 * Notification that a dictionary association of a PersistBase parent was emptied. It carries every
 * entry that was in the dictionary before the clear.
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
    /// Dictionary cleared
    /// </summary>
    [Serializable]
    public class DictionaryClearedArgs : AssociationUpdateArgs
    {
        /// <summary>
        /// The dictionary is stored by reference, not copied, so later changes the caller makes to
        /// it show through DeletedObjects.
        /// </summary>
        internal DictionaryClearedArgs(PersistBase parentObject, AssociationIds associationId, Dictionary<CMVariant, CMVariant> deletedObjects, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            DeletedObjects = deletedObjects;
        }

        /// <summary>
        /// Removed items
        /// </summary>
        public Dictionary<CMVariant, CMVariant> DeletedObjects { get; }

        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                // Only the keys are logged, not the values. The null-conditional means a null
                // DeletedObjects passes null to Log instead of throwing here.
                s.AppendFormatSafe("DeletedObjects:{0}, ", (DeletedObjects?.Keys).Log());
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
