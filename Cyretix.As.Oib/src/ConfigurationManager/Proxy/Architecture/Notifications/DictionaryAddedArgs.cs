/*
 * Notification that one key/value pair was added to a dictionary association of a PersistBase
 * parent. It carries the added pair alongside the association id, versions and user held by the
 * base classes.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Dictionary item added
    /// </summary>
    [Serializable]
    public class DictionaryAddedArgs : AssociationUpdateArgs
    {
        /// <summary>
        /// Only a PersistBase parent is accepted, so the base sets ParentObject and
        /// ServiceDescription stays null.
        /// </summary>
        internal DictionaryAddedArgs(CMVariant key, CMVariant value, PersistBase parentObject, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            Key = key;
            Value = value;
        }

        /// <summary>
        /// Added key
        /// </summary>
        public CMVariant Key { get; }

        /// <summary>
        /// Added value
        /// </summary>
        public CMVariant Value { get; }

        /// <summary>
        /// The output is Key, then Value, then the association and base text. If an append fails
        /// part way, the fragments written before it are still returned.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                s.AppendFormatSafe("Key:{0}, ", Key);
                s.AppendFormatSafe("Value:{0}, ", Value);
                s.AppendFormatSafe("{0} ", base.ToString());
            }
            catch
            {
                // Nothing TODO here
            }

            return s.ToString();
        }
    }
}
