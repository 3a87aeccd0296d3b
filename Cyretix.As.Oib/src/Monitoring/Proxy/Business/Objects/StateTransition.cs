using System;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// OIB Contract
    /// </summary>
    [Serializable] 
    public class StateTransition : MonitoringBase, IEquatable<StateTransition>
    {
        #region Constructors

        /// <summary>
        /// Parameterless Constructor.
        /// Creates a default data contract, so it is always ensured, that it is not null
        /// </summary>
        public StateTransition()
        {
            DataContract = new global::Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition();
        }

        internal StateTransition(global::Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition data, Architecture.Objects.Monitoring owningIstance): base(owningIstance)
        {
            // A null contract is replaced with an empty one so the accessors never dereference
            // null.
            DataContract = data ?? new global::Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition();
        }

        #endregion
        #region properties

        /// <summary>
        /// This Property holds the data, used to populate this object.
        /// </summary>
        internal global::Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition DataContract { get; private set; }

        /// <summary>
        /// Numeric identifier of the corresponding area in setup.
        /// 255 = unknown
        /// </summary>
        public byte ProcessingArea { get => DataContract.ProcessingArea;
            set => DataContract.ProcessingArea = value; }

        /// <summary>
        /// OIB station state.
        /// </summary>
        public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.StationStateType StationState { get => (Cyretix.As.Oib.Monitoring.Proxy.Business.Types.StationStateType)DataContract.StationStateInt;
            // The int is cast to the enum without any range check, so values outside
            // StationStateType pass through unchanged as undefined enum values.
            set => DataContract.StationStateInt = (int)value; }

        /// <summary>
        /// Numeric identifier of the corresponding conveyor in setup.
        /// 25 = unknown, all conveyors are in the same state, which should never happen.
        /// </summary>
        public int Conveyor { get => DataContract.ConveyorInt;
            set => DataContract.ConveyorInt = value; }

        #region overrides

        /// <summary>
        /// Here, the data is assigned to the Data property.
        /// </summary>
        /// <param name="data">For this instance Data is Needed of type Siemens.Siplace.Oib.Monitoring.Contracts.Data.Ois.StateTransition</param>
        protected override void OnInitialize(object data)
        {
            DataContract = (global::Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition)data;
        }

        /// <summary>
        /// Overridden ToString method to get the meaningful Values
        /// </summary>
        /// <returns>object Data as string</returns>
        public override string ToString()
        {
            var w = new System.Text.StringBuilder();
            try
            {
                w.Append("[StateTransition]: ");
                w.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                w.AppendFormatSafe("StationState: {0}, ", StationState);
                // This append ends the line, so the base text starts on a new line, unlike the
                // other types in this namespace.
                w.AppendFormatSafeLine("Conveyor: {0}", Conveyor);
                w.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }
            return w.ToString();
        }

        #endregion Overrides

        #region IEquatable<StateTransition>

        /// <summary>Overriding the default equals method</summary>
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
            if (obj.GetType() != typeof(StateTransition))
            {
                return false;
            }

            // Return true if the fields match.
            return Equals((StateTransition)obj);
        }

        /// <summary>Overriding the default GetHashCode method.</summary>
        public override int GetHashCode()
        {
            return DataContract != null ? unchecked((ProcessingArea.GetHashCode() * 397) ^ StationState.GetHashCode()) : 0;
        }

        /// <summary>Implementing equals operator</summary>
        public static bool operator ==(StateTransition left, StateTransition right)
        {
            return Equals(left, right);
        }

        /// <summary>Implementing not-equal operator</summary>
        public static bool operator !=(StateTransition left, StateTransition right)
        {
            return !Equals(left, right);
        }

        public bool Equals(StateTransition other)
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

            // All three exposed values must match; the comparison stops at the first one that
            // differs.
            if (!ProcessingArea.Equals(other.ProcessingArea))
            {
                return false;
            }

            if (!StationState.Equals(other.StationState))
            {
                return false;
            }

            return Conveyor.Equals(other.Conveyor);
        }

        #endregion IEquatable<StateTransition>

        #endregion properties
    }
}
