/*
 * Abstract base for notifications that report a change to an association of a parent object, as
 * opposed to a property. Both constructors pass ArgsType.AssociationUpdate to NotificationBaseArgs
 * and record which association changed. They differ only in whether the parent is a PersistBase or
 * a ServiceDescription. The derived list, set and dictionary arguments here put their own fields
 * first in ToString and then this text.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Base clas for all association update arguments (objetc added in list/set etc...)
    /// </summary>
    [Serializable]
    public abstract class AssociationUpdateArgs : NotificationBaseArgs
    {
        internal AssociationUpdateArgs(PersistBase parentObject, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, newVersion, oldVersion, ArgsType.AssociationUpdate, userAccountName)
        {
            AssociationId = associationId;
        }

        internal AssociationUpdateArgs(ServiceDescription parentObject, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, newVersion, oldVersion, ArgsType.AssociationUpdate, userAccountName)
        {
            AssociationId = associationId;
        }

        /// <summary>
        /// Id of the changed association and not the value Id
        /// </summary>
        public AssociationIds AssociationId { get; }

        /// <summary>
        /// The output starts with the association id, followed by the base text, for example
        /// "AssociationId:X, Type: AssociationUpdate, OldVersion:1, NewVersion:2. ...". Any
        /// exception raised while appending is caught, and whatever text was built before it is
        /// returned.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                s.AppendFormatSafe("AssociationId:{0}, ", AssociationId);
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
