/*
 * Wraps two monitoring data contracts in proxy-side objects. DownloadRecipe holds a
 * download-recipe contract and exposes its download time. It also builds a Recipe on first read,
 * bound to the monitoring instance that CheckAndSetOwningInstance resolves. GantryState exposes a
 * gantry-state contract's fields as read/write properties, narrowing integers to bytes and mapping
 * the state code to GantryEventType. It defines value equality over all contract fields and a hash
 * built from station time. Both types swap in a new contract through OnInitialize when the base
 * class initializes them from raw data.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Text;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
    using D = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
    using HP = Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
    using OD = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

    [Serializable]
    public class DownloadRecipe : MonitoringData
    {
        /// <summary>
        /// Backing contract. DownloadTime guards against it being null.
        /// </summary>
        private D.DownloadRecipe _data;
        /// <summary>
        /// Cache for the Recipe property, filled on first read.
        /// </summary>
        private Recipe _recipe;

        public DownloadRecipe()
        {
            _data = new D.DownloadRecipe();
        }
        public DownloadRecipe(D.DownloadRecipe data)
            : base(data)
        {
            _data = data;
        }
        internal DownloadRecipe(D.DownloadRecipe data, Int32 messageOID)
            : base(data, messageOID)
        {
            _data = data;
        }
        internal D.DownloadRecipe DataContract { get { return _data; } private set { _data = value; } }

        public Recipe Recipe
        {
            get
            {
                // The Recipe is built once and cached. Later reads return the same object even if
                // the monitoring instance changes.
                if (_recipe == null)
                {
                    // Resolves the owning monitoring instance first. If none is found, the Recipe
                    // is still built, with a null instance, after the log entry.
                    CheckAndSetOwningInstance();
                    if (MonitoringInstance == null)
                    {
                        Logger.DoLog(Logger.LogLevel.Info,
                            "Recipe getter, could not assign correct monitoring instance since HostName is empty");
                    }
                    _recipe = new Recipe(_data.Recipe, MonitoringInstance);
                }
                return _recipe;
            }
            private set { _recipe = value; }
        }

        public DateTime DownloadTime
        {
            get
            {
                if (_data != null)
                {
                    return _data.DownloadTime;
                }
                // A missing contract yields DateTime.MinValue instead of throwing.
                return DateTime.MinValue;

            }
            // The setter discards any value, so the download time comes only from the contract.
            private set { }
        }

        /// <summary>
        /// Called by the base class with the raw contract. It replaces the backing contract and
        /// re-runs base initialization on it, but keeps any Recipe already cached.
        /// </summary>
        protected override void OnInitialize(object data)
        {
            _data = (D.DownloadRecipe)data;
            InitializeBase(_data);
        }
    }
    /// <summary>
    /// Every property reads and writes straight through to the contract, so this object holds no
    /// field values of its own.
    /// </summary>
    [Serializable]
    public class GantryState : MonitoringBase, IEquatable<GantryState>
    {

        public GantryState()
        {
            this.DataContract = new OD.GantryState();
        }

        internal GantryState(OD.GantryState data, HP.Monitoring owningIstance)
            : base(owningIstance)
        {
            // A null contract is replaced by an empty one, so the accessors never see null through
            // this constructor.
            this.DataContract = data ?? new OD.GantryState();
        }

        internal OD.GantryState DataContract { get; private set; }

        public GantryEventType State
        {
            // The stored integer is cast to GantryEventType without a range check, so an undefined
            // code yields an enum value with no name.
            get { return (GantryEventType)DataContract.GantryStateInt; }
            set { DataContract.GantryStateInt = (Int32)value; }
        }

        public Int32 GantryNumber
        {
            get { return DataContract.GantryNumber; }
            // The cast keeps only the low 8 bits in an unchecked context, so 300 is stored and
            // read back as 44. The same holds for the other byte-backed fields below.
            set { DataContract.GantryNumber = (Byte)value; }
        }

        public Int32 ProcessingArea
        {
            get { return DataContract.ProcessingArea; }
            set { DataContract.ProcessingArea = (Byte)value; }
        }

        public Int32 ErrorReason
        {
            get { return DataContract.ErrorReason; }
            set { DataContract.ErrorReason = (Byte)value; }
        }

        public Int32 BoardNumber
        {
            get { return DataContract.BoardNumber; }
            set { DataContract.BoardNumber = (Byte)value; }
        }

        public DateTime StationTime
        {
            get { return DataContract.StationTime; }
            set { DataContract.StationTime = value; }
        }

        protected override void OnInitialize(object data)
        {
            this.DataContract = (OD.GantryState)data;
        }

        public override String ToString()
        {
            StringBuilder log = new StringBuilder();
            // Any exception while formatting is swallowed, and the text built up to that point is
            // returned.
            try
            {
                log.Append("[GantryState]: ");
                log.AppendFormatSafe("State: {0}, ", this.State);
                log.AppendFormatSafe("GantryNumber: {0}, ", this.GantryNumber);
                log.AppendFormatSafe("ProcessingArea: {0}, ", this.ProcessingArea);
                log.AppendFormatSafe("ErrorReason: {0}, ", this.ErrorReason);
                log.AppendFormatSafe("BoardNumber: {0}, ", this.BoardNumber);
                log.AppendFormatSafe("StationTime: {0}, ", this.StationTime);
                log.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }
            return log.ToString();
        }

        public override int GetHashCode()
        {
            // Only StationTime feeds the hash. Equals also compares StationTime, so equal
            // instances get equal hashes.
            return DataContract?.StationTime.GetHashCode() ?? 0;
        }
        public static bool operator ==(GantryState left, GantryState right)
        {
            // object.Equals handles null and same-reference operands before calling the instance
            // Equals.
            return Equals(left, right);
        }
        public static bool operator !=(GantryState left, GantryState right)
        {
            return !Equals(left, right);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so an instance of a derived class never equals a
            // GantryState.
            if (obj.GetType() != typeof(GantryState)) return false;
            return Equals((GantryState)obj);
        }

        public bool Equals(GantryState other)
        {
            // This null test goes through the overloaded operator, which resolves via
            // object.Equals and its null checks without recursing.
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (other.DataContract == null) return false;
            // Two wrappers over the same contract are equal at once. Otherwise every contract
            // field, including the raw state integer, must match.
            if (ReferenceEquals(this.DataContract, other.DataContract)) return true;
            if (!this.DataContract.BoardNumber.Equals(other.DataContract.BoardNumber)) return false;
            if (!this.DataContract.ErrorReason.Equals(other.DataContract.ErrorReason)) return false;
            if (!this.DataContract.GantryNumber.Equals(other.DataContract.GantryNumber)) return false;
            if (!this.DataContract.ProcessingArea.Equals(other.DataContract.ProcessingArea)) return false;
            if (!this.DataContract.StationTime.Equals(other.DataContract.StationTime)) return false;
            if (!this.DataContract.GantryStateInt.Equals(other.DataContract.GantryStateInt)) return false;

            return true;
        }
    }
}
