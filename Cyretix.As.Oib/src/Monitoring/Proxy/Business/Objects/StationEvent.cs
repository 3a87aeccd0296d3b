namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
    using System;
    using System.Text;
    using Contracts = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

    /// <summary>
    /// Class representing a <see cref="Contracts.StationEvent"/>.
    /// </summary>
    [Serializable]
    public class StationEvent : MonitoringBase, IEquatable<StationEvent>
    {
        #region CONSTRUCTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="StationEvent"/> class.
        /// </summary>
        public StationEvent()
        {
            // The parameterless constructor gives an empty event contract, so no property needs a
            // null check.
            DataContract = new Contracts.StationEvent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationEvent"/> class.
        /// </summary>
        /// <param name="data">The <see cref="Contracts.StationEvent"/> object.</param>
        /// <param name="owningIstance">The <see cref="Monitoring"/> object which owns this instance.</param>
        internal StationEvent(Contracts.StationEvent data, Monitoring owningIstance)
            : base(owningIstance)
        {
            // A null contract is replaced by an empty one, so every property reads default values
            // instead of throwing.
            DataContract = data ?? new Contracts.StationEvent();
        }

        #endregion CONSTRUCTOR

        #region PROPERTIES

        /// <summary>The contracts <see cref="Contracts.StationEvent"/> object.</summary>
        internal Contracts.StationEvent DataContract
        {
            get;
            private set;
        }

        /// <summary>Board number, which is caused this event modification. 0 - conveyor is empty.</summary>
        public int BoardNumber
        {
            // A value of 0 means the conveyor is empty, per the property summary.
            get { return DataContract.BoardNumber; }
            set { DataContract.BoardNumber = value; }
        }

        /// <summary>Time stamp, when this event was fired.</summary>
        public DateTime StationTime
        {
            get { return DataContract.StationTime; }
            set { DataContract.StationTime = value; }
        }

        /// <summary>Conveyor type.</summary>
        public ConveyorType Conveyor
        {
            // Enum casts are unchecked; an integer with no matching ConveyorType member is kept as
            // that raw number, and the same holds for the other enum properties.
            get { return (ConveyorType) DataContract.ConveyorInt; }
            set { DataContract.ConveyorInt = (int) value; }
        }

        /// <summary>Indicated event type.</summary>
        public StationEventType StationEventType
        {
            get { return (StationEventType) DataContract.StationEventTypeInt; }
            set { DataContract.StationEventTypeInt = (int) value; }
        }

        /// <summary>Relevant processing area number.</summary>
        public byte ProcessingArea
        {
            get { return DataContract.ProcessingArea; }
            set { DataContract.ProcessingArea = value; }
        }

        /// <summary>Processing mode type.</summary>
        public ProcessingModeType ProcessingMode
        {
            get { return (ProcessingModeType) DataContract.ProcessingModeInt; }
            set { DataContract.ProcessingModeInt = (int) value; }
        }

        /// <summary>Sub-conveyor number.</summary>
        public SubConveyorType SubConveyor
        {
            get { return (SubConveyorType) DataContract.SubConveyorInt; }
            set { DataContract.SubConveyorInt = (int) value; }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        ///     <para>This method is called when this instance of the <see cref="StationEvent"/> should be initialized.</para>
        ///     <para>It's important for the base class, because that class may need to create a new contracts. In that case it can call this method to initialize.</para>
        /// </summary>
        /// <param name="data">The <see cref="Contracts.StationEvent"/>.</param>
        protected override void OnInitialize(object data)
        {
            // OnInitialize replaces the contract; a null or different type here breaks later
            // property access or throws InvalidCastException.
            DataContract = (Contracts.StationEvent)data;
        }

        /// <summary>Returns a <see cref="System.String" /> that represents this instance.</summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override String ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Formatting errors are swallowed so ToString never throws during logging; partial
            // text is returned.
            try
            {
                stringBuilder.Append("[StationEvent]: ");

                stringBuilder.AppendFormatSafe("StationTime: {0}, ", StationTime);
                stringBuilder.AppendFormatSafe("BoardNumber: {0}, ", BoardNumber);
                stringBuilder.AppendFormatSafe("Conveyor: {0}, ", Conveyor);
                stringBuilder.AppendFormatSafe("StationEventType: {0}, ", StationEventType);
                stringBuilder.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                stringBuilder.AppendFormatSafe("ProcessingMode: {0}, ", ProcessingMode);
                stringBuilder.AppendFormatSafe("SubConveyor: {0}, ", SubConveyor);

                stringBuilder.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Check if the passed generic <see cref="Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so a derived event never equals a StationEvent
            // through this overload.
            if (obj.GetType() != typeof (StationEvent))
            {
                return false;  
            }

            return Equals((StationEvent) obj);
        }

        /// <summary>
        ///     If overridden in a derived class, gets the unique hash code for an object of that class.
        /// </summary>
        /// <returns>The unique hash code.</returns>
        public override Int32 GetHashCode()
        {
            // The hash comes from StationTime, one of the fields Equals compares, so equal events
            // hash the same.
            return (DataContract?.StationTime.GetHashCode()).GetValueOrDefault();
        }

        /// <summary>Check if two <see cref="StationEvent"/> are equal.</summary>
        /// <param name="left">The <see cref="StationEvent" /> object on the left hand.</param>
        /// <param name="right">The <see cref="StationEvent"/> object on the right hand.</param>
        /// <returns><see langword="true" /> if the two instances are equal; <see langword="false" /> if they are not equal.</returns>
        public static Boolean operator ==(StationEvent left, StationEvent right)
        {
            // The static object.Equals handles null on both sides before calling the instance
            // Equals.
            return Equals(left, right);
        }

        /// <summary>Check if two <see cref="StationEvent"/> are not equal.</summary>
        /// <param name="left">The <see cref="StationEvent" /> object on the left hand.</param>
        /// <param name="right">The <see cref="StationEvent"/> object on the right hand.</param>
        /// <returns><see langword="true" /> if the two instances are not equal; <see langword="false" /> if they are equal.</returns>
        public static Boolean operator !=(StationEvent left, StationEvent right)
        {
            return !Equals(left, right);
        }

        /// <summary>Check if this <see cref="StationEvent"/> is equal to the passed instance.</summary>
        /// <param name="other">The <see cref="StationEvent"/> object.</param>
        /// <returns><see langword="true" /> if the two instances are equal; <see langword="false" /> if they are not equal.</returns>
        public bool Equals(StationEvent other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Every exposed field takes part in equality, and the base state is not compared,
            // unlike Station.
            if (!StationTime.Equals(other.StationTime))
            {
                return false;
            }

            if (!BoardNumber.Equals(other.BoardNumber))
            {
                return false;
            }

            if (!Conveyor.Equals(other.Conveyor))
            {
                return false;
            }

            if (!StationEventType.Equals(other.StationEventType))
            {
                return false;
            }

            if (!ProcessingArea.Equals(other.ProcessingArea))
            {
                return false;
            }

            if (!ProcessingMode.Equals(other.ProcessingMode))
            {
                return false;
            }

            if (!SubConveyor.Equals(other.SubConveyor))
            {
                return false;
            }

            return true;
        }

        #endregion METHODS
    }
}
