using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Implementation of SplicerEvents from Monitoring.
    /// Represents a splice (add leaders) event.
    /// </summary>
    [Serializable]
    public class SpliceEvent: MonitoringBase, IEquatable<SpliceEvent>
    {
        #region Members

        /// <summary>
        /// All properties read and write through this contract, so it is the single store of state;
        /// replacing it swaps every value at once.
        /// </summary>
        private Contracts.Data.Ois.SpliceEvent _data;

        #endregion


        /// <summary>
        /// Default Constructor.
        /// </summary>
        public SpliceEvent()
        {
            _data = new Contracts.Data.Ois.SpliceEvent();
        }

        /// <summary>
        /// Constructor that sets the contract.
        /// </summary>
        public SpliceEvent(Contracts.Data.Ois.SpliceEvent data)
        {
            // A null contract is stored as given here, unlike the internal constructor, so
            // property access on such an instance throws NullReferenceException.
            _data = data;
        }

        /// <summary>
        /// SpliceEvent constructor that initializes the internal data 
        /// member and the back reference to the source monitoring 
        /// to initiate lazy read from Configuration
        /// </summary>
        /// <param name="data">The SpliceEvent data from the contract</param>
        /// <param name="owningInstance">The connection to the Monitoring</param>
        internal SpliceEvent(Contracts.Data.Ois.SpliceEvent data, Architecture.Objects.Monitoring owningInstance)
            : base(owningInstance)
        {
            _data = data;

            // Guards against a null contract so every property getter can dereference DataContract
            // without a check.
            if (DataContract == null)
            {
                _data = new Contracts.Data.Ois.SpliceEvent();
            }
        }

        #region Properties

        /// <summary>Identifier of the location.</summary>
        /// <value>byte</value>
        public byte TableLocation
        {
            get => DataContract.TableLocation;
            set => DataContract.TableLocation = value;
        }
        /// <summary>Identifier of the track.</summary>
        /// <value>short</value>
        public short Track
        {
            get => DataContract.Track;
            set => DataContract.Track = value;
        }
        /// <summary>Identifier of the division.</summary>
        /// <value>short</value>
        public short Division
        {
            get => DataContract.Division;
            set => DataContract.Division = value;
        }
        /// <summary>The component name that was picked.</summary>
        /// <value>string</value>
        public string ComponentName
        {
            get => DataContract.ComponentName;
            set => DataContract.ComponentName = value;
        }
        /// <summary>Time at which the component was spliced.</summary>
        /// <value>DateTime</value>
        public DateTime SpliceTime
        {
            get => DataContract.SpliceTime;
            set => DataContract.SpliceTime = value;
        }
        /// <summary>The original quanitity -1.</summary>
        /// <value>int</value>
        public int RemainingQuantity
        {
            get => DataContract.RemainingQuantity;
            set => DataContract.RemainingQuantity = value;
        }
        #endregion

        #region Internal Properties

        internal Contracts.Data.Ois.SpliceEvent DataContract
        {
            get => _data;
            private set => _data = value;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Holds implementing assembly-specific initialization logic.
        /// </summary>
        /// <param name="data">The object being initialized.</param>
        protected override void OnInitialize(object data)
        {
            _data = (Contracts.Data.Ois.SpliceEvent)data;
        }

        #endregion

        #region Object Override

        /// <summary>
        /// Overrides Equals to check the instance for equality
        /// </summary>
        /// <param name="obj">The instance to check</param>
        /// <returns>True if equal, else false</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type match, not "is", so a derived class never compares equal to a SpliceEvent
            // and Equals stays symmetric.
            if (obj.GetType() != typeof(SpliceEvent))
            {
                return false;
            }

            return Equals((SpliceEvent)obj);

        }

        /// <summary>
        /// Overrides GetHashCode
        /// </summary>
        /// <returns>The hash code of this instance</returns>
        public override int GetHashCode()
        {
            // The hash comes from the same field values that Equals compares.
            if (DataContract == null)
            {
                return 0;
            }

            unchecked
            {
                int hash = TableLocation.GetHashCode();
                hash = (hash * 397) ^ Track.GetHashCode();
                hash = (hash * 397) ^ Division.GetHashCode();
                hash = (hash * 397) ^ (ComponentName?.GetHashCode() ?? 0);
                hash = (hash * 397) ^ SpliceTime.GetHashCode();
                hash = (hash * 397) ^ RemainingQuantity;
                return hash;
            }
        }

        /// <summary>
        /// The == operator overridden to check for equality on SpliceEvent
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==(SpliceEvent left, SpliceEvent right)
        {
            // Routes through object.Equals(object, object), which handles null on either side
            // before calling the override, so no operator recursion occurs.
            return Equals(left, right);
        }

        /// <summary>
        /// The != operator overridden to check for inequality on SpliceEvent
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=(SpliceEvent left, SpliceEvent right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region IEquatable Interface

        /// <summary>
        /// Implements IEquatable for SpliceEvent
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(SpliceEvent other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Field-by-field comparison in the order of cheapest value types first; ComponentName
            // uses ordinal string equality and treats two nulls as equal.
            if (!TableLocation.Equals(other.TableLocation))
            {
                return false;
            }

            if (!Track.Equals(other.Track))
            {
                return false;
            }

            if (!Division.Equals(other.Division))
            {
                return false;
            }

            if (!string.Equals(ComponentName, other.ComponentName))
            {
                return false;
            }

            // DateTime.Equals compares ticks only and ignores Kind, so a local and a UTC time with
            // the same ticks count as equal.
            if (!SpliceTime.Equals(other.SpliceTime))
            {
                return false;
            }

            if (!RemainingQuantity.Equals(other.RemainingQuantity))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region ToString Override

        /// <summary>
        /// Overrides ToString to get a loggable format of the object
        /// </summary>
        /// <returns>String format of the object</returns>
        public override string ToString()
        {

            StringBuilder _logMessage = new StringBuilder();
            // Formatting must never throw into a logging path, so any failure yields whatever text
            // was built so far.
            try
            {
                _logMessage.Append("[SpliceEvent]: ");

                _logMessage.AppendFormatSafe("SpliceTime: {0}, ", SpliceTime);
                _logMessage.AppendFormatSafe("ComponentName: {0}, ", ComponentName);
                _logMessage.AppendFormatSafe("TableLocation: {0}, ", TableLocation);
                _logMessage.AppendFormatSafe("Track: {0}, ", Track);
                _logMessage.AppendFormatSafe("Division: {0}, ", Division);
                _logMessage.AppendFormatSafe("RemainingQuantity: {0}, ", RemainingQuantity);
                // Appends the base class text last so the event fields lead the log line.
                _logMessage.AppendFormatSafe(base.ToString());

            }
            catch (Exception)
            {
                // ignored
            }

            return _logMessage.ToString();
        }

        #endregion
    }
}
