using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{

    /// <summary>Represents a processing location ID.</summary>
    [Serializable]
    public class ProcessingLocationId : MonitoringBase, IEquatable<ProcessingLocationId>
    {
        #region constructors
        #region public constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessingLocationId"/> class.
        /// </summary>
        public ProcessingLocationId()
        {
            DataContract = new Contracts.Data.Ois.ProcessingLocationId();
        }
        #endregion

        #region internal constructors
        /// <summary> Initializes a new instance of the ProcessingLocationId class. </summary>
        /// <param name="owningIstance">The owner instance of the adapter.</param>
        /// <param name="data">The data contract instance.</param>
        internal ProcessingLocationId(Contracts.Data.Ois.ProcessingLocationId data, Architecture.Objects.Monitoring owningIstance) : base(owningIstance)
        {
            // A null contract becomes an empty one, so Conveyor, ProcessingArea and VirtualLane
            // then read the contract's default values.
            DataContract = data ?? new Contracts.Data.Ois.ProcessingLocationId();
        }
        #endregion
        #endregion

        #region internal properties
        /// <summary>
        /// The data contract represented with this instance
        /// </summary>
        internal Contracts.Data.Ois.ProcessingLocationId DataContract { get; private set; }
        #endregion

        #region public properties
        /// <summary> Gets or sets the conveyor. </summary>
        public int Conveyor
        {
            get { return DataContract.Conveyor; }
            set { DataContract.Conveyor = value; }
        }

        /// <summary> Gets or sets the processing area </summary>
        public int ProcessingArea
        {
            get { return DataContract.ProcessingArea; }
            set { DataContract.ProcessingArea = value; }
        }

        /// <summary> Gets or sets the virtual lane </summary>
        public int VirtualLane
        {
            get { return DataContract.VirtualLane; }
            set { DataContract.VirtualLane = value; }
        }
        #endregion
        #region Equals / == / != / GetHashCode
        /// <summary>Determines whether the specified <see cref="System.Object" />, is equal to this instance.</summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact runtime type, so a subclass instance is never equal to a plain
            // ProcessingLocationId.
            if (obj.GetType() != typeof(ProcessingLocationId)) return false;
            return Equals((ProcessingLocationId)obj);
        }

        /// <summary>Compares the two instances by value.</summary>
        /// <param name="other">The other instance to compare for equality against the current instance.</param>
        /// <returns><c>true</c> if the two instances have the same value; otherwise <c>false</c>.</returns>
        public bool Equals(ProcessingLocationId other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equality is the three integers only; the owning monitoring instance is ignored, so
            // ids from different adapters with the same numbers are equal.
            if (!Conveyor.Equals(other.Conveyor)) return false;
            if (!ProcessingArea.Equals(other.ProcessingArea)) return false;
            if (!VirtualLane.Equals(other.VirtualLane)) return false;
            return true;
        }

        /// <summary>Returns a hash code for this instance.</summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
        public override int GetHashCode()
        {
            // The hash comes from Conveyor, one of the three integers that equality uses, so equal
            // ids hash the same.
            return DataContract?.Conveyor.GetHashCode() ?? 0;
        }

        /// <summary>Compares the left and rights operands by value.</summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The operand appearing at the right side of the operator.</param>
        /// <returns>
        ///   <c>true</c> if the left operand is equal to the right operand based on comparison by value.</returns>
        public static bool operator ==(ProcessingLocationId left, ProcessingLocationId right)
        {
            // The static object.Equals handles null on either side and otherwise calls the virtual
            // Equals(object) above.
            return Equals(left, right);
        }

        /// <summary>Compares the left and rights operands by value.</summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The operand appearing at the right side of the operator.</param>
        /// <returns>
        ///   <c>true</c> if the left operand is not equal to the right operand based on comparison by value.</returns>
        public static bool operator !=(ProcessingLocationId left, ProcessingLocationId right)
        {
            return !Equals(left, right);
        }
        #endregion Equals / == / != / GetHashCode

        #region Methods
        /// <summary>
        /// HELPFUL METHOD: Returns a string that represents the current object. 
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            var output = new System.Text.StringBuilder();
            try
            {
                output.Append("[ProcessingLocationId]: ");
                output.AppendFormatSafe("Conveyor: {0}, ", Conveyor);
                output.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                output.AppendFormatSafe("VirtualLane: {0}, ", VirtualLane);
                output.AppendFormatSafe(base.ToString());
            }
            catch (Exception ex) { }
            return output.ToString();
        }

        /// <summary>Performs the logic necessary to initialize this instance.</summary>
        /// <param name="data">The data contract instance to use in the initialization.</param>
        protected override void OnInitialize(object data)
        {
            // Casting throws for any other contract type; the previous contract is simply
            // replaced.
            DataContract = (Contracts.Data.Ois.ProcessingLocationId)data;
        }
        #endregion
    }
}
