using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{

    /// <summary>
    /// Represents the speed loss reason. 
    /// </summary>
    [Serializable]
    public class SpeedLossReason : MonitoringBase, IEquatable<SpeedLossReason>
    {
        #region internal properties
        /// <summary>
        /// The data contract represented with this instance
        /// </summary>
        internal Contracts.Data.Monitoring.SpeedLossReason DataContract { get; private set; }
        #endregion

        #region public properties
        /// <summary> Gets or sets the id. </summary>
        public long Id
        {
            get { return DataContract.Id; }
            set { DataContract.Id = value; }
        }

        /// <summary> Gets or sets the type. </summary>
        public int Type
        {
            get { return DataContract.Type; }
            set { DataContract.Type = value; }
        }
        #endregion

        #region Constructors
        #region public Constructors

        /// <summary>Initializes a new instance of the SpeedLossReason class.</summary>
        public SpeedLossReason()
        {
            DataContract = new Contracts.Data.Monitoring.SpeedLossReason();
        }
        #endregion

        #region internal Constructors

        /// <summary>Initializes a new instance of the SpeedLossReason class. </summary>
        /// <param name="data">The data.</param>
        /// <param name="owningInstance">The owning instance.</param>
        internal SpeedLossReason(Contracts.Data.Monitoring.SpeedLossReason data, Architecture.Objects.Monitoring owningInstance) : base(owningInstance)
        {
            // A null contract is replaced by an empty one, so Id and Type read defaults rather
            // than throwing.
            DataContract = data ?? new Contracts.Data.Monitoring.SpeedLossReason();
        }
        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Called when initializing.
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            DataContract = (Contracts.Data.Monitoring.SpeedLossReason)data;
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            var output = new System.Text.StringBuilder();
            try
            {
                output.Append("[SpeedLossReason]: ");
                output.AppendFormatSafe("Id: {0}, ", Id);
                output.AppendFormatSafe("Type: {0}, ", Type);
                output.AppendFormatSafe(base.ToString());
            }
            catch (Exception ex) { }
            return output.ToString();
        }
        #endregion Methods
        #region Equals / == / != / GetHashCode

        /// <summary>Returns a hash code for this instance.</summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
        public override int GetHashCode()
        {
            // The hash matches the last equality step, since both depend on the contract.
            return DataContract?.GetHashCode() ?? 0;
        }

        /// <summary>Compares the left and rights operands by value.</summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The operand appearing at the right side of the operator.</param>
        /// <returns>
        ///   <c>true</c> if the left operand is equal to the right operand based on comparison by value.</returns>
        public static bool operator ==(SpeedLossReason left, SpeedLossReason right)
        {
            return Equals(left, right);
        }

        /// <summary>Compares the left and rights operands by value.</summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The operand appearing at the right side of the operator.</param>
        /// <returns>
        ///   <c>true</c> if the left operand is not equal to the right operand based on comparison by value.</returns>
        public static bool operator !=(SpeedLossReason left, SpeedLossReason right)
        {
            return !Equals(left, right);
        }

        /// <summary>Determines whether the specified <see cref="System.Object" />, is equal to this instance.</summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type check; derived instances are never equal.
            if (obj.GetType() != typeof(SpeedLossReason)) return false;
            return Equals((SpeedLossReason)obj);
        }

        /// <summary>Compares the two instances by value.</summary>
        /// <param name="other">The other instance to compare for equality against the current instance.</param>
        /// <returns><c>true</c> if the two instances have the same value; otherwise <c>false</c>.</returns>
        public bool Equals(SpeedLossReason other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Id and Type are compared first as the cheap fields before the contract comparison.
            if (!Id.Equals(other.Id)) return false;
            if (!Type.Equals(other.Type)) return false;
            // The contracts must also be equal under their own Equals, so two wrappers with the
            // same Id and Type but different contract objects are equal only if the contract type
            // compares by value.
            if (!Equals(other.DataContract, DataContract)) return false;
            return true;
        }
        #endregion
    }
}
