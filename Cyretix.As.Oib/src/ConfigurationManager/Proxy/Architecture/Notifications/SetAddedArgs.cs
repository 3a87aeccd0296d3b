/*
 * Notification that one object was added to a set association of a PersistBase parent. It carries
 * the added object alongside the base association id, versions and user.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Object added in set
    /// </summary>
    [Serializable]
    public class SetAddedArgs : AssociationUpdateArgs
    {
        /// <summary>
        /// A PersistBase parent is required, so base ParentObject is set and ServiceDescription
        /// stays null.
        /// </summary>
        internal SetAddedArgs(CMVariant theObject, PersistBase parentObject, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            Object = theObject;
        }

        /// <summary>
        /// Added object
        /// </summary>
        public CMVariant Object { get; }

        /// <summary>
        /// The output is the added object, then the association and base text. Exceptions raised
        /// while appending are caught, and the partial text is returned.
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
