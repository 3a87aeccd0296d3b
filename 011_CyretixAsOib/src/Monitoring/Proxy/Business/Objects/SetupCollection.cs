namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

    /// <summary>
    ///     Class providing data about the last known setup on the station.
    /// </summary>
    [Serializable]
    public class SetupCollection : MonitoringData, IEquatable<SetupCollection>
    {
        /// <summary>
        ///     The data contract.
        /// </summary>
        private Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.SetupCollection _data;

        /// <summary>
        /// The _track entries
        /// </summary>
        private List<TrackEntry> _trackEntries;

        /// <summary>
        /// Filled on the first successful lookup in the Station getter.
        /// </summary>
        private Station _station;

        public SetupCollection()
        {
            _data = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.SetupCollection();
            BaseData = _data;
        }

        /// <summary>
        /// The data is stored as given; a null here is kept.
        /// </summary>
        internal SetupCollection(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.SetupCollection data, int messageOID)
            : base(data, messageOID)
        {
            this._data = data;
        }

        /// <summary>
        /// Gets the station.
        /// </summary>
        /// <value>The station.</value>
        public Station Station
        {
            get
            {
                if (_station == null)
                {
                    // Called before MonitoringInstance is read below; keep it ahead of the null
                    // check.
                    CheckAndSetOwningInstance();
                    if (MonitoringInstance != null)
                    {
                        // Looked up by BaseData.StationId; a null result leaves the cache empty,
                        // so the next read looks up again.
                        _station = MonitoringInstance.GetStation(BaseData.StationId);
                    }
                    else
                    {
                        // Without an owning instance this is logged at Info level and null is
                        // returned.
                        Logger.DoLog(Logger.LogLevel.Info, "Station getter, could not populate station from adapter since HostName is empty!");
                    }
                }

                return _station;
            }
            private set { _station = value;}
        }

        /// <summary>
        ///     Gets the data.
        /// </summary>
        /// <value>The data.</value>
        internal Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.SetupCollection DataContract
        {
            get { return this._data; }
            private set { this._data = value; }
        }

        /// <summary>
        ///     Gets the track entries.
        /// </summary>
        /// <value>The track entries.</value>
        public List<TrackEntry> TrackEntries
        {
            get
            {
                if (_trackEntries == null)
                {
                    CheckAndSetOwningInstance();
                    if (DataContract.Tracks != null && MonitoringInstance == null)
                    {
                        return new List<TrackEntry>();
                    }

                    // Built once; later changes to the contract's Tracks are not picked up.
                    _trackEntries = new List<TrackEntry>();
                    // A null Tracks list yields an empty list, never null.
                    if (DataContract.Tracks != null)
                    {
                        foreach (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.TrackEntry dataJpqStrip in DataContract.Tracks)
                        {
                            // Each contract entry goes through the monitoring instance rather than
                            // being wrapped directly.
                            TrackEntry jpqStrip = MonitoringInstance.CreateOrGetTrackEntry(dataJpqStrip);
                            _trackEntries.Add(jpqStrip);
                        }
                    }
                }

                return _trackEntries;
            }
            private set { _trackEntries = value; }
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            this._data = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.SetupCollection)data;
        }

        /// <summary>Returns a <see cref="System.String" /> that represents this instance.</summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            try
            {
                // The leading line break puts the collection on its own line in logs.
                str.Append("\n[SetupCollection]:");
                // Reading TrackEntries here builds and caches the list as a side effect.
                str.AppendFormatSafe("TrackEntries: {0}, ", TrackEntries.Log());
                str.Append(base.ToString());
            }
            catch (Exception)
            {
            }

            return str.ToString();
        }

        #region Operators

        /// <summary>
        /// Determines whether the specified <see cref="SetupCollection" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="SetupCollection" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="SetupCollection" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type must match, so an instance of a derived type is never equal to a
            // SetupCollection.
            if (obj.GetType() != typeof(SetupCollection)) return false;
            return Equals((SetupCollection)obj);
        }

        /// <summary>
        ///     Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
        public override int GetHashCode()
        {
            return this._data != null ? TrackEntries.Count : 0;
        }

        public static bool operator ==(SetupCollection left, SetupCollection right)
        {
            // Static object.Equals makes two nulls equal and one null unequal before the virtual
            // Equals runs.
            return Equals(left, right);
        }

        public static bool operator !=(SetupCollection left, SetupCollection right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="SetupCollection" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="SetupCollection" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="SetupCollection" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(SetupCollection other)
        {
            // The cast to object avoids the overloaded ==, which would call back into Equals.
            if ((object)other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            // Reading TrackEntries on both sides builds both lists if they were not built yet.
            if (TrackEntries.Count != other.TrackEntries.Count) return false;
            // Entries are paired by index, so order matters: [A, B] and [B, A] are unequal even
            // though they hold the same entries.
            if (TrackEntries.Where((t, i) => !t.Equals(other.TrackEntries[i])).Any()) return false;

            // Only track entries decide equality; base data such as the station id is not
            // compared.
            return true;
        }

        #endregion
    }
}
