/*
 * Notification that a value was inserted into a list association, recording the value and the
 * zero-based position it went to. One constructor takes an Isa95Base parent and the other a
 * ServiceDescription. With the ServiceDescription constructor, the base leaves ParentObject null
 * and fills ServiceDescription instead.
 */
using System;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
    /// <summary>
    /// Object added in list
    /// </summary>
    [Serializable]
    public class ListAddedArgs : AssociationUpdateArgs
    {
        /// <summary>
        /// nIndex is stored unchanged as Index with no range check, so a value inserted at the
        /// front is reported with Index 0 only if the caller passes 0.
        /// </summary>
        internal ListAddedArgs(Isa95Base parentObject, CMVariant value, int nIndex, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            Value = value;
            Index = nIndex;
        }

        internal ListAddedArgs(ServiceDescription parentObject, CMVariant value, int nIndex, AssociationIds associationId, int newVersion, int oldVersion, string userAccountName)
            : base(parentObject, associationId, newVersion, oldVersion, userAccountName)
        {
            Value = value;
            Index = nIndex;
        }

        /// <summary>
        /// Added value
        /// </summary>
        public CMVariant Value { get; }

        /// <summary>
        /// Index of the added value starting at index 0
        /// </summary>
        public int Index { get; }

        /// <summary>
        /// Example output: "Value:v, Index:2, AssociationId:X, Type: AssociationUpdate,
        /// OldVersion:4, NewVersion:5. ...", with the index written between the value and the
        /// association text.
        /// </summary>
        public override string ToString()
        {
            var s = new System.Text.StringBuilder();

            try
            {
                s.AppendFormatSafe("Value:{0}, ", Value);
                s.AppendFormatSafe("Index:{0}, ", Index);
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
