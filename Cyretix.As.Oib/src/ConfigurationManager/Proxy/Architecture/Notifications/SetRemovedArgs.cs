/*
 * Notification that one object was removed from a set association of a PersistBase parent. It
 * keeps the removed object for observers.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Removed object from set
    /// </summary>
    [Serializable]
    public class SetRemovedArgs : AssociationUpdateArgs
    {
        /// <summary>
        /// A PersistBase parent is required, so base ParentObject is filled and ServiceDescription
        /// stays null.
        /// </summary>
        internal SetRemovedArgs(CMVariant theObject, PersistBase parentObject, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            Object = theObject;
        }

        /// <summary>
        /// Removed object
        /// </summary>
        public CMVariant Object { get; }

        /// <summary>
        /// The output is the removed object, then the association and base text. Any exception
        /// raised while appending is swallowed, leaving the text built so far.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                s.AppendFormatSafe("Object:{0}, ", Object);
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
