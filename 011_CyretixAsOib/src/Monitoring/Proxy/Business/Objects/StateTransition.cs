/*
 * Represents a station state change in one processing area, backed by an OIS StateTransition
 * contract that stores the state as an integer and exposes it as StationStateType. Equality,
 * hashing and the comparison operators all use the pair of processing area and station state. Two
 * transitions therefore match when both values match, whichever contract objects hold them.
 * Constructors and OnInitialize only choose the backing contract, and both properties read and
 * write it directly.
 */
using System;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

    [Serializable]
    public class StateTransition : MonitoringBase, IEquatable<StateTransition>
    {
        public StateTransition()
        {
            this.DataContract = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition();
        }

        internal StateTransition(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition data, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningIstance) : base(owningIstance)
        {
            // A null contract is replaced by an empty one, so both properties work right after
            // construction.
            this.DataContract = data ?? new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition();
        }

        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition DataContract { get; private set; }

        /// <summary>
        ///     Gets or sets the processing area.
        /// </summary>
        /// <value>The processing area.</value>
        public byte ProcessingArea
        {
            get { return this.DataContract.ProcessingArea; }
            set { this.DataContract.ProcessingArea = value; }
        }

        /// <summary>
        /// The casts do not check that the stored integer is a defined StationStateType member. An
        /// undefined number comes back as an enum value carrying that number, and equality still
        /// compares it.
        /// </summary>
        public StationStateType StationState
        {
            get { return (StationStateType)this.DataContract.StationStateInt; }
            set { this.DataContract.StationStateInt = (int) value; }
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            // Swaps the backing contract, so equality and hashing afterwards reflect the new area
            // and state.
            this.DataContract = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StateTransition)data;
        }

        /// <summary>
        ///     Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            // Exceptions while building the text are dropped, and the partial text is returned.
            try
            {
                str.Append("[StateTransition]: ");
                str.AppendFormatSafe("ProcessingArea: {0}, ", this.ProcessingArea);
                str.AppendFormatSafe("StationState: {0}, ", this.StationState);
                str.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }

            return str.ToString();
        }

        #region Operators

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so a subclass instance never equals a StateTransition
            // through this overload.
            if (obj.GetType() != typeof(StateTransition)) return false;
            return Equals((StateTransition)obj);
        }

        public override int GetHashCode()
        {
            // Example: ProcessingArea 2 with a StationState whose hash is 1 gives 2 * 397 = 794,
            // then 794 ^ 1 = 795. The unchecked block keeps the multiplication from throwing even
            // in a checked build. Both inputs are the fields Equals compares, so equal transitions
            // always hash alike.
            return DataContract != null ? unchecked((ProcessingArea.GetHashCode() * 397) ^ StationState.GetHashCode()) : 0;
        }

        public static bool operator ==(StateTransition left, StateTransition right)
        {
            // The static object.Equals handles nulls (both null gives true, one null gives false)
            // before calling the override above.
            return Equals(left, right);
        }

        public static bool operator !=(StateTransition left, StateTransition right)
        {
            return !Equals(left, right);
        }

        public bool Equals(StateTransition other)
        {
            // Casting to object keeps this a reference null check instead of a call to the
            // overloaded == operator.
            if ((object)other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Only area and state are compared. The base class state does not take part.
            if (!ProcessingArea.Equals(other.ProcessingArea)) return false;
            if (!StationState.Equals(other.StationState)) return false;
            return true;
        }
        #endregion
    }
}
