/*
 * Notification about a value being removed from a list association. Unlike the list-removed
 * arguments, it holds only the value, with no index and no child map. Separate constructors accept
 * an Isa95Base or a ServiceDescription parent.
 */
using System;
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
    public class ListRemovingArgs : AssociationUpdateArgs
    {
        internal ListRemovingArgs(Isa95Base parentObject, CMVariant removingValue, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            Value = removingValue;
        }

        internal ListRemovingArgs(ServiceDescription parentObject, CMVariant removingValue, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            Value = removingValue;
        }

        /// <summary>
        /// Removing object
        /// </summary>
        public CMVariant Value { get; }

        /// <summary>
        /// Logs Value.ReferenceTypeValue rather than Value itself. If Value is null, the
        /// dereference throws and the catch returns an empty string, since nothing was appended
        /// yet.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();
            try
            {
                s.AppendFormatSafe("RemovingObject:{0}, ", Value.ReferenceTypeValue);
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
