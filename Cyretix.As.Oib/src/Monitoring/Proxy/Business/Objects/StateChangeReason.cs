using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Additional information about reason why a transition to the new state happens.
    /// </summary>
    [Serializable]
    public class StateChangeReason : MonitoringBase, IEquatable<StateChangeReason>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor.
        /// Creates a default data contract, so it is always ensured, that it is not null
        /// </summary>
        public StateChangeReason()
        {
            DataContract = new Contracts.Data.Ois.StateChangeReason();
        }

        internal StateChangeReason(Contracts.Data.Ois.StateChangeReason data, Architecture.Objects.Monitoring owningIstance): base(owningIstance)
        {
            // A null contract is replaced with an empty one so the property accessors below never
            // dereference null.
            DataContract = data ?? new Contracts.Data.Ois.StateChangeReason();
        }
        #endregion
        #region properties

        /// <summary>
        /// This Property holds the data, used to populate this object.
        /// </summary>
        internal Contracts.Data.Ois.StateChangeReason DataContract { get; private set; }

        /// <summary>
        /// Assist id from the setup data file to further describe the cause of the state change
        /// e.g.operator called line leader -> red signal light (in VAA99901<em>en.xml)
        /// </summary>
        public long AssistId { get => DataContract.AssistId;
            set => DataContract.AssistId = value; }

        /// <summary>
        /// Smartlabel error no. from SMT20error.xml
        /// </summary>
        public string ErrorNo { get => DataContract.ErrorNo;
            set => DataContract.ErrorNo = value; }

        /// <summary>
        /// Informational text about transition cause.
        /// KV-monitoring sends the default text "No description available"
        /// </summary>
        public Dictionary<string, string> DescriptionTranslations { get => DataContract.DescriptionTranslations;
            // The dictionary instance is shared with the contract, so changes made to it by the
            // caller go straight into the contract.
            set => DataContract.DescriptionTranslations = value; }

        #region IEquatable<StateChangeReason>

        /// <summary>Implementing equals method</summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter is same as this-instance then return true.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // If this instance and value don't have the same run-time type then return false
            if (obj.GetType() != typeof(StateChangeReason))
            {
                return false;
            }

            // Return true if the fields match.
            return Equals((StateChangeReason)obj);
        }

        public bool Equals(StateChangeReason other)
        {
            if (other is null)
            {
                return false;
            }

            // Optimization for a common success case.
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Only AssistId and ErrorNo are compared; DescriptionTranslations does not affect
            // equality.
            if (!AssistId.Equals(other.AssistId))
            {
                return false;
            }

            // string.Equals is a static call, so a null ErrorNo on either side is compared
            // without throwing.
            if (!string.Equals(ErrorNo, other.ErrorNo))
            {
                return false;
            }

            return string.Equals(ErrorNo, other.ErrorNo);
            
        }

        /// <summary>Overriding the default GetHashCode method.</summary>
        public override int GetHashCode()
        {
            return DataContract?.AssistId.GetHashCode() ?? 0;
        }

        /// <summary>Implementing equals operator</summary>
        public static bool operator ==(StateChangeReason left, StateChangeReason right)
        {
            return Equals(left, right);
        }

        /// <summary>Implementing not-equal operator</summary>
        public static bool operator !=(StateChangeReason left, StateChangeReason right)
        {
            return !Equals(left, right);
        }

        #endregion IEquatable<StateChangeReason>

        /// <summary>
        /// Overridden ToString method to get the meaningful Values
        /// </summary>
        /// <returns>object Data as string</returns>
        public override string ToString()
        {
            var w = new System.Text.StringBuilder();
            try
            {
                w.Append("[StateChangeReason]: ");
                w.AppendFormatSafe("AssistId: {0}, ", AssistId);
                w.AppendFormatSafe("ErrorNo: {0}, ", ErrorNo);
                // If DescriptionTranslations is null, this throws; the catch then swallows it and
                // the text ends after ErrorNo.
                w.AppendFormatSafe("DescriptionTranslations: {0}, ", DescriptionTranslations.Log());
                w.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }
            return w.ToString();
        }

        #endregion properties

        #region overrides

        /// <summary>
        /// Here, the data is assigned to the Data property.
        /// </summary>
        /// <param name="data">For this instance Data is Needed of type Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.StateChangeReason</param>
        protected override void OnInitialize(object data)
        {
            DataContract = (Contracts.Data.Ois.StateChangeReason)data;
        }

        #endregion Overrides

    }
}
