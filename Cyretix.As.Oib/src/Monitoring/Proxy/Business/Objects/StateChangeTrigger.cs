using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Additional information about trigger of state change.
    /// This element maps to monitoring <seealso cref="StateChangeReason"/>-structure.
    /// </summary>
    [Serializable]
    public class StateChangeTrigger : MonitoringBase, IEquatable<StateChangeTrigger>
    {
        #region Fields

        private List<StateChangeReason> _stateChangeReasons;

        #endregion

        #region Constructors

        /// <summary>
        /// Parameter less Default constructor, for Serializing Purposes
        /// </summary>
        public StateChangeTrigger()
        {
            DataContract = new Contracts.Data.Ois.StateChangeTrigger();
        }

        internal StateChangeTrigger(Contracts.Data.Ois.StateChangeTrigger data, Architecture.Objects.Monitoring owningIstance): base(owningIstance)
        {
            // A null contract is replaced with an empty one so TimeStamp and the reasons list can
            // always be read.
            DataContract = data ?? new Contracts.Data.Ois.StateChangeTrigger();
        }

        #endregion
        #region properties

        /// <summary>
        /// This Property holds the data, used to populate this object.
        /// </summary>
        internal Contracts.Data.Ois.StateChangeTrigger DataContract { get; private set; }

        /// <summary>
        /// Time stamp when edge of PLC trigger was detected in DPA-Manager (magnitude 1/100 ms).
        /// </summary>
        public DateTime TimeStamp { get => DataContract.TimeStamp;
            set => DataContract.TimeStamp = value; }

        /// <summary>
        /// Exact code for reason why a transition to the new state happens.
        /// </summary>
        public List<StateChangeReason> StateChangeReasons
        {
            get
            {
                if (_stateChangeReasons == null)
                {
                    // The wrapped list is built once and cached; reasons added to the contract
                    // afterwards do not show up. A new contract from OnInitialize clears the cache.
                    _stateChangeReasons = Helper.Convert.ToList<StateChangeReason, Contracts.Data.Ois.StateChangeReason>(DataContract.StateChangeReasons, MonitoringInstance);
                }
                return _stateChangeReasons;
            }
                
            private set => _stateChangeReasons = value; 
        }

        #region IEquatable<StateChangeTrigger>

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
            if (obj.GetType() != typeof(StateChangeTrigger))
            {
                return false;
            }

            // Return true if the fields match.
            return Equals((StateChangeTrigger)obj);
        }

        public bool Equals(StateChangeTrigger other)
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

            // Equality rests on the timestamp alone; two triggers with the same TimeStamp but
            // different reasons compare equal.
            return TimeStamp.Equals(other.TimeStamp);

        }

        /// <summary>Overriding the default GetHashCode method.</summary>
        public override int GetHashCode()
        {
            return DataContract?.TimeStamp.GetHashCode() ?? 0;
        }

        /// <summary>Implementing equals operator</summary>
        public static bool operator ==(StateChangeTrigger left, StateChangeTrigger right)
        {
            return Equals(left, right);
        }

        /// <summary>Implementing not-equal operator</summary>
        public static bool operator !=(StateChangeTrigger left, StateChangeTrigger right)
        {
            return !Equals(left, right);
        }

        #endregion IEquatable<StateChangeTrigger>

        /// <summary>
        /// Overridden ToString method to get the meaningful Values
        /// </summary>
        /// <returns>object Data as string</returns>
        public override string ToString()
        {
            var w = new System.Text.StringBuilder();
            try
            {

                w.Append("[StateChangeTrigger]: ");
                w.AppendFormatSafe("TimeStamp: {0}, ", TimeStamp);
                // The reasons are printed under the label ReasonCode, not under the property name.
                w.AppendFormatSafe("ReasonCode: {0}, ", StateChangeReasons.Log());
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
        /// <param name="data">For this instance Data is Needed of type Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.StateChangeTrigger</param>
        protected override void OnInitialize(object data)
        {
            DataContract = (Contracts.Data.Ois.StateChangeTrigger)data;
            _stateChangeReasons = null;
        }

        #endregion Overrides

    }
}
