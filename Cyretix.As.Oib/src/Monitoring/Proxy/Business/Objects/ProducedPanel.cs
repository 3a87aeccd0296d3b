using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{

    /// <summary> Represents the data for a particular version (produced panel) of a <see cref="Job"/>.</summary>
    [Serializable]
    public class ProducedPanel : MonitoringBase, IEquatable<ProducedPanel>
    {
        #region constructors
        #region public constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ProducedPanel"/> class.
        /// </summary>
        public ProducedPanel()
        {
            DataContract = new Contracts.Data.Ois.ProducedPanel();
        }
        #endregion

        #region internal constructors
        /// <summary>Initializes a new instance of the ProducedPanel class.</summary>
        /// <param name="owningIstance">The owner instance of the adapter.</param>
        /// <param name="data">The data contract instance.</param>
        internal ProducedPanel(Contracts.Data.Ois.ProducedPanel data, Architecture.Objects.Monitoring owningIstance) : base(owningIstance)
        {
            // Substitutes an empty contract for null so the counts and names read defaults instead
            // of throwing.
            DataContract = data ?? new Contracts.Data.Ois.ProducedPanel();
        }
        #endregion
        #endregion

        #region internal properties
        /// <summary>
        /// The data contract represented with this instance
        /// </summary>
        internal Contracts.Data.Ois.ProducedPanel DataContract { get; private set; }
        #endregion

        #region public properties
        /// <summary> Whether the panel was used to assemble a PCB.Wheter the panel has a state for which it is counted as an assembled PCB (this value is not null for a specific panel only). </summary>
        public bool? CountAsAssembledPcb
        {
            // Nullable, so null, true and false are three distinct values both in the text and in
            // equality.
            get { return DataContract.CountAsAssembledPcb; }
            set { DataContract.CountAsAssembledPcb = value; }
        }

        /// <summary>
        /// Gets or sets the number of omitted panels for this produced panel version.
        /// </summary>
        public int CountOmitted
        {
            get { return DataContract.CountOmitted; }
            set { DataContract.CountOmitted = value; }
        }

        /// <summary>
        /// Gets or sets the number of produced panels for this produced panel version.
        /// </summary>
        public int CountProduced
        {
            get { return DataContract.CountProduced; }
            set { DataContract.CountProduced = value; }
        }

        /// <summary>
        /// Gets or sets the name of the placement list executed with this version.
        /// </summary>
        public string PlacementListName
        {
            get { return DataContract.PlacementListName; }
            set { DataContract.PlacementListName = value; }
        }
        #endregion

        #region Methods
        /// <summary>Performs the logic necessary to initialize this instance.</summary>
        /// <param name="data">The data contract instance to use in the initialization.</param>
        protected override void OnInitialize(object data)
        {
            DataContract = (Contracts.Data.Ois.ProducedPanel)data;
        }

        /// <summary>
        /// HELPFUL METHOD: Returns a string that represents the current object. 
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            var output = new System.Text.StringBuilder();
            try
            {
                output.Append("[ProducedPanel]: ");
                output.AppendFormatSafe("CountAsAssembledPcb: {0}, ", CountAsAssembledPcb);
                output.AppendFormatSafe("CountProduced: {0}, ", CountProduced);
                output.AppendFormatSafe("CountOmitted: {0}, ", CountOmitted);
                output.AppendFormatSafe("PlacementListName: {0}, ", PlacementListName);
                output.AppendFormatSafe(base.ToString());
            }
            catch (Exception ex) { }
            return output.ToString();
        }

        #endregion

        #region Equals / == / != / GetHashCode
        /// <summary>Returns a hash code for this instance.</summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
        public override int GetHashCode()
        {
            // Hash from the same four properties that Equals compares.
            if (DataContract == null) return 0;
            unchecked
            {
                int hash = PlacementListName?.GetHashCode() ?? 0;
                hash = (hash * 397) ^ CountOmitted;
                hash = (hash * 397) ^ CountProduced;
                hash = (hash * 397) ^ CountAsAssembledPcb.GetHashCode();
                return hash;
            }
        }

        /// <summary>Compares the left and rights operands by value.</summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The operand appearing at the right side of the operator.</param>
        /// <returns>
        ///   <c>true</c> if the left operand is equal to the right operand based on comparison by value.</returns>
        public static bool operator ==(ProducedPanel left, ProducedPanel right)
        {
            return Equals(left, right);
        }

        /// <summary>Compares the left and rights operands by value.</summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The operand appearing at the right side of the operator.</param>
        /// <returns>
        ///   <c>true</c> if the left operand is not equal to the right operand based on comparison by value.</returns>
        public static bool operator !=(ProducedPanel left, ProducedPanel right)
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
            // Exact type match, so derived types never compare equal.
            if (obj.GetType() != typeof(ProducedPanel)) return false;
            return Equals((ProducedPanel)obj);
        }

        /// <summary>Compares the two instances by value.</summary>
        /// <param name="other">The other instance to compare for equality against the current instance.</param>
        /// <returns><c>true</c> if the two instances have the same value; otherwise <c>false</c>.</returns>
        public bool Equals(ProducedPanel other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // String comparison here is ordinal and treats two null names as equal.
            if ((PlacementListName != other.PlacementListName)) return false;
            if ((CountOmitted != other.CountOmitted)) return false;
            if ((CountProduced != other.CountProduced)) return false;
            // Lifted comparison of bool?: null equals only null, so null and false count as
            // different.
            if ((CountAsAssembledPcb != other.CountAsAssembledPcb)) return false;
            return true;
        }
        #endregion
    }
}
