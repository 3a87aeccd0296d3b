namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Contracts = Siemens.Valvirio.Oib.Monitoring.Contracts;

    /// <summary>
    ///     Represents the pick up error.
    /// </summary>
    [Serializable]
    public class PickupError : Business.BaseClasses.MonitoringBase, IEquatable<PickupError>
    {
        #region fields

        /// <summary>
        /// Cache for the lazily resolved track entry. Null means it is not loaded yet, or the
        /// lookup found nothing.
        /// </summary>
        private Business.Objects.TrackEntry _trackEntry;
        #endregion fields

        #region properties

        /// <summary>
        ///     Gets the data contract.
        /// </summary>
        internal Contracts.Data.Ois.PickupError DataContract { get; private set; }

        /// <summary>
        ///     Gets or sets the station time.
        /// </summary>
        public DateTime StationTime
        {
            get
            {
                return DataContract.StationTime;
            }
            set
            {
                DataContract.StationTime = value;
            }
        }

        /// <summary>
        ///     Gets or sets the PA head id.
        /// </summary>
        public Byte Head
        {
            get
            {
                return DataContract.Head;
            }
            set
            {
                DataContract.Head = value;
            }
        }

        /// <summary>
        ///     Gets or sets the segment.
        /// </summary>
        public Byte Segment
        {
            get
            {
                return DataContract.Segment;
            }
            set
            {
                DataContract.Segment = value;
            }
        }

        /// <summary>
        ///     Gets or sets the nozzle.
        /// </summary>
        public Int16 Nozzle
        {
            get
            {
                return DataContract.Nozzle;
            }
            set
            {
                DataContract.Nozzle = value;
            }
        }

        /// <summary>
        ///     Gets or sets the type of the error.
        /// </summary>
        public int ErrorType
        {
            get
            {
                return DataContract.ErrorType;
            }
            set
            {
                DataContract.ErrorType = value;
            }
        }

        /// <summary>
        ///     Gets the description of the error.
        /// </summary>
        /// <value>
        ///     The description of the error.
        /// </value>
        public string ErrorDescription
        {
            get
            {
                try
                {
                    // The resource key is "E" followed by the numeric error type, e.g. ErrorType
                    // 12 gives the key "E12". Any exception from the lookup yields an empty string
                    // instead.
                    var strErrorType = "E" + ErrorType;
                    return Globals.Strings.GetString(strErrorType);
                }
                catch
                {
                    return string.Empty;
                }
            }
            // The setter is empty, so assigned values are discarded and the description always
            // comes from the resource lookup.
            private set
            {
            }
        }

        /// <summary>
        ///     Gets or sets the PA gantry id.
        /// </summary>
        public int Gantry
        {
            get
            {
                return DataContract.Gantry;
            }
            set
            {
                DataContract.Gantry = value;
            }
        }

        /// <summary>
        ///     Gets or sets the track entry identifier.
        /// </summary>
        /// <value>
        ///     The track entry identifier.
        /// </value>
        internal long TrackEntryId
        {
            get
            {
                // The long field wins when it is non-zero. Zero counts as unset and falls back to
                // the older TrackEntryId field, e.g. Long = 0 and TrackEntryId = 5 gives 5. The
                // setter writes only the long field.
                return DataContract.TrackEntryId_Long == 0
                    ? DataContract.TrackEntryId
                    : DataContract.TrackEntryId_Long;
            }
            set
            {
                DataContract.TrackEntryId_Long = value;
            }
        }

        /// <summary>
        ///     Gets or sets the feeder identifier.
        /// </summary>
        /// <value>
        ///     The feeder identifier.
        /// </value>
        public string FeederId
        {
            get
            {
                return DataContract.FeederId;
            }
            set
            {
                DataContract.FeederId = value;
            }
        }

        /// <summary>
        ///     Gets or sets the track.
        /// </summary>
        /// <value>
        ///     The track.
        /// </value>
        public TrackEntry TrackEntry
        {
            get
            {
                // initialize on first access
                if (_trackEntry == null &&
                    MonitoringInstance != null &&
                    TrackEntryId != 0)
                {
                    // A load happens only when nothing is cached, an owner exists and the id is
                    // non-zero. A null result is not cached, so the next read repeats the lookup.
                    _trackEntry = MonitoringInstance.GetTrackEntryInternal(TrackEntryId);
                }

                return _trackEntry;
            }
            set
            {
                _trackEntry = value;
            }
        }

        /// <summary>
        ///     Gets or sets the classification.
        /// </summary>
        public int Classification
        {
            get
            {
                return DataContract.ClassificationInt;
            }
            set
            {
                DataContract.ClassificationInt = value;
            }
        }
        #endregion properties

        #region constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="PickupError" /> class.
        /// </summary>
        public PickupError()
        {
            // A parameterless instance has no owning instance, so TrackEntry never loads until one
            // is set.
            DataContract = new Contracts.Data.Ois.PickupError();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PickupError" /> class.
        /// </summary>
        internal PickupError(Contracts.Data.Ois.PickupError data, Proxy.Architecture.Objects.Monitoring owningIstance)
            : base(owningIstance)
        {
            // A null contract is replaced by an empty one, so every property getter can
            // dereference DataContract.
            DataContract = data ?? new Contracts.Data.Ois.PickupError();
        }
        #endregion constructors

        #region functions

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
                sb.Append("[PickupError]: ");
                sb.AppendFormatSafe("StationTime: {0}, ", StationTime);
                sb.AppendFormatSafe("ErrorType: {0}, ", ErrorType);
                sb.AppendFormatSafe("Classification: {0}, ", Classification);
                sb.AppendFormatSafe("ErrorDescription: {0}, ", ErrorDescription);
                sb.AppendFormatSafe("Head: {0}, ", Head);
                sb.AppendFormatSafe("Segment: {0}, ", Segment);
                sb.AppendFormatSafe("Nozzle: {0}, ", Nozzle);
                sb.AppendFormatSafe("Gantry: {0}, ", Gantry);
                sb.AppendFormatSafe("TrackEntryId: {0}, ", TrackEntryId);
                sb.AppendFormatSafe("FeederId: {0}, ", FeederId);
                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }

            return sb.ToString();
        }

        /// <summary>
        ///     Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            DataContract = (Contracts.Data.Ois.PickupError)data;
        }

        /// <summary>
        ///     Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        ///     A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
            if (DataContract == null)
            {
                return 0;
            }

            unchecked
            {
                // The hash combines the values that Equals compares, with 397 as the multiplier
                // and unchecked so overflow wraps.
                var hashCode = StationTime.GetHashCode();
                hashCode = (hashCode * 397) ^ Head.GetHashCode();
                hashCode = (hashCode * 397) ^ Segment.GetHashCode();
                hashCode = (hashCode * 397) ^ Nozzle.GetHashCode();
                hashCode = (hashCode * 397) ^ ErrorType;
                hashCode = (hashCode * 397) ^ Gantry;
                hashCode = (hashCode * 397) ^ TrackEntryId.GetHashCode();
                hashCode = (hashCode * 397) ^ (FeederId?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ Classification;
                return hashCode;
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
        public static bool operator ==(PickupError left, PickupError right)
        {
            // object.Equals handles the null cases and then calls the overridden Equals, so == and
            // != follow the value comparison below.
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
        public static bool operator !=(PickupError left, PickupError right)
        {
            return !Equals(left, right);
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

            // The exact runtime type must match, so an instance of a derived type is never equal
            // to a PickupError.
            return obj.GetType() == typeof(PickupError) && Equals((PickupError)obj);
        }

        /// <summary>
        ///     Determines whether this instance is equal to another <see cref="T:System.Object" /> instance.
        /// </summary>
        /// <param name="other">The system obenct to compare with this instance.</param>
        /// <returns>
        ///     <c>true</c> if the specified system object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(PickupError other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Fields are compared one by one. ErrorDescription and the TrackEntry object are not
            // compared; only TrackEntryId is.
            if (!StationTime.Equals(other.StationTime))
            {
                return false;
            }

            if (!Head.Equals(other.Head))
            {
                return false;
            }

            if (!Segment.Equals(other.Segment))
            {
                return false;
            }

            if (!Nozzle.Equals(other.Nozzle))
            {
                return false;
            }

            if (!ErrorType.Equals(other.ErrorType))
            {
                return false;
            }

            if (!Gantry.Equals(other.Gantry))
            {
                return false;
            }

            // TrackEntryId applies the long-or-legacy fallback on both sides, so the two contracts
            // compare by the resolved id.
            if (!TrackEntryId.Equals(other.TrackEntryId))
            {
                return false;
            }

            // This is an ordinal comparison in which two null feeder ids count as equal.
            if (!string.Equals(FeederId, other.FeederId))
            {
                return false;
            }

            if (!Classification.Equals(other.Classification))
            {
                return false;
            }

            return true;
        }
        #endregion functions
    }
}
