namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Contracts = Siemens.Valvirio.Oib.Monitoring.Contracts;

    /// <summary>
    ///     Represents the processing location address.
    /// </summary>
    [Serializable]
    public class ProcessingLocationAddress : Business.BaseClasses.MonitoringBase, IEquatable<ProcessingLocationAddress>
    {
        #region constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="ProcessingLocationAddress" /> class.
        /// </summary>
        public ProcessingLocationAddress()
        {
            DataContract = new Contracts.Data.Monitoring.ProcessingLocationAddress();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ProcessingLocationAddress" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        internal ProcessingLocationAddress(Contracts.Data.Monitoring.ProcessingLocationAddress data)
        {
            // This constructor takes no owner, so the base class is built with its parameterless
            // constructor. A null contract becomes an empty one.
            DataContract = data ?? new Contracts.Data.Monitoring.ProcessingLocationAddress();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ProcessingLocationAddress" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="owningInstance">The owning instance.</param>
        internal ProcessingLocationAddress(Contracts.Data.Monitoring.ProcessingLocationAddress data, Proxy.Architecture.Objects.Monitoring owningInstance)
            : base(owningInstance)
        {
            // This is the same null substitution, with the owning instance passed to the base
            // class.
            DataContract = data ?? new Contracts.Data.Monitoring.ProcessingLocationAddress();
        }
        #endregion constructors

        /// <summary>
        ///     Gets the data contract.
        /// </summary>
        internal Contracts.Data.Monitoring.ProcessingLocationAddress DataContract { get; private set; }

        #region properties

        /// <summary>
        ///     Gets or sets the conveyor type.
        /// </summary>
        public Types.ConveyorType Conveyor
        {
            get
            {
                // The int is cast to the enum without validation, so an unknown value passes
                // through as its number.
                return (Types.ConveyorType)DataContract.ConveyorInt;
            }
            set
            {
                DataContract.ConveyorInt = (int)value;
            }
        }

        /// <summary>
        ///     Gets or sets the type of the sub conveyor.
        /// </summary>
        public Types.SubConveyorType SubConveyor
        {
            get
            {
                // The sub-conveyor uses the same unchecked cast as Conveyor.
                return (Types.SubConveyorType)DataContract.SubConveyorInt;
            }
            set
            {
                DataContract.SubConveyorInt = (int)value;
            }
        }

        /// <summary>
        ///     Gets or sets the processing area.
        /// </summary>
        public int ProcessingArea
        {
            get
            {
                return DataContract.ProcessingArea;
            }
            set
            {
                DataContract.ProcessingArea = value;
            }
        }
        #endregion properties

        #region functions

        /// <summary>
        ///     Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            // The contract is replaced as-is. A null passed here leaves DataContract null, and the
            // property getters would then throw.
            DataContract = (Contracts.Data.Monitoring.ProcessingLocationAddress)data;
        }

        /// <summary>
        ///     Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                // Any exception while formatting is swallowed, and the text built up to that point
                // is returned.
                sb.Append("[ProcessingLocationAddress]: ");
                sb.AppendFormatSafe("Conveyor: {0}, ", Conveyor);
                sb.AppendFormatSafe("SubConveyor: {0}, ", SubConveyor);
                sb.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }

            return sb.ToString();
        }

        /// <summary>
        ///     Determines whether the specified <see cref="T:System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///     <c>true</c> if the specified <see cref="T:System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact runtime type match is required, so derived types never compare equal.
            return obj.GetType() == typeof(ProcessingLocationAddress) && Equals((ProcessingLocationAddress)obj);
        }

        /// <summary>
        ///     Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        ///     A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // The hash is taken from ProcessingArea, a value Equals compares, and unchecked keeps
                // overflow from throwing.
                return DataContract?.ProcessingArea.GetHashCode() ?? 0;
            }
        }

        /// <summary>
        ///     Implements the operator ==.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        ///     The result of the operator.
        /// </returns>
        public static bool operator ==(ProcessingLocationAddress left, ProcessingLocationAddress right)
        {
            // object.Equals handles the null cases before reaching the override, so == gives value
            // equality.
            return Equals(left, right);
        }

        /// <summary>
        ///     Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        ///     The result of the operator.
        /// </returns>
        public static bool operator !=(ProcessingLocationAddress left, ProcessingLocationAddress right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        ///     Determines whether this instance is equal to another <see cref="T:System.Object" /> instance.
        /// </summary>
        /// <param name="other">The system object to compare with this instance.</param>
        /// <returns>
        ///     <c>true</c> if the specified system object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(ProcessingLocationAddress other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two addresses are equal when conveyor, sub-conveyor and processing area all match.
            // These three fields are all the value this type exposes.
            if (!Conveyor.Equals(other.Conveyor))
            {
                return false;
            }

            if (!SubConveyor.Equals(other.SubConveyor))
            {
                return false;
            }

            if (!ProcessingArea.Equals(other.ProcessingArea))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
