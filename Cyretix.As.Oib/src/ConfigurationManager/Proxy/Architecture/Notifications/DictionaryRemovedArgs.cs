/*
 * Notification that one key/value pair was removed from a dictionary association of a PersistBase
 * parent. It keeps the removed pair so observers can still see what was there.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Dictionary item removed
    /// </summary>
    [Serializable]
    public class DictionaryRemovedArgs : AssociationUpdateArgs
    {
        /// <summary>
        /// The parent must be a PersistBase, so the base fills ParentObject and leaves
        /// ServiceDescription null.
        /// </summary>
        internal DictionaryRemovedArgs(CMVariant key, CMVariant value, PersistBase parentObject, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            Key = key;
            Value = value;
        }

        /// <summary>
        /// Removed key
        /// </summary>
        public CMVariant Key { get; }

        /// <summary>
        /// Removed value
        /// </summary>
        public CMVariant Value { get; }

        /// <summary>
        /// The output is Key, Value, then the association and base text. Exceptions raised while
        /// appending are caught, so the fragments written so far are returned.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                s.AppendFormatSafe("Key:{0}, ", Key);
                s.AppendFormatSafe("Value:{0}, ", Value);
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
