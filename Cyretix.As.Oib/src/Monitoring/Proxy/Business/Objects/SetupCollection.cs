using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using Contracts = Siemens.Valvirio.Oib.Monitoring.Contracts.Data;

    /// <summary>
    /// This class holds station and track setup information like which tracks are configured.
    /// </summary>
    [Serializable]
    public class SetupCollection : MonitoringData, IEquatable<SetupCollection>
    {
        #region Fields

        private Contracts.Monitoring.SetupCollection _data;
        private List<TrackEntry> _trackEntries;
        private Station _station;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Is required by the Prism ContainerRegistry to create this object using the IoC Container.
        /// For Data Exchange this Object is populated with a proxy object from the SERVICE-REFERENCES of the Client.
        /// </summary>
        public SetupCollection()
        {
            // BaseData must point at the same contract as _data, because the Station getter reads
            // StationId through BaseData.
            _data = new Contracts.Monitoring.SetupCollection();
            BaseData = _data;
        }

        /// <summary>
        /// This constructor is used by the monitoring Instance to create this Object using the proxyobject from data.
        /// The methods that use this object should write the the messageOID, so received objects can be tracked.
        /// </summary>
        /// <param name="data">data to create the object from</param>
        /// <param name="messageOID">the Objectid (hashcode of the data portion object) of the Operation Parameter</param>
        internal SetupCollection(Contracts.Monitoring.SetupCollection data, int messageOID) : base(data, messageOID)
        {
            // The data is stored as is; a null contract leads to a NullReferenceException later in
            // TrackEntries.
            _data = data;
        }

        #endregion Constructor

        #region properties

        /// <summary>
        /// Returns the current station.
        /// </summary>
        public Station Station
        {
            get
            {
                if (_station == null)
                {
                    // Owner resolution has to happen first because MonitoringInstance may still be
                    // unset on a freshly received object.
                    CheckAndSetOwningInstance();
                    if (MonitoringInstance != null)
                    {
                        // The station is cached only when the lookup returns non-null; a null
                        // result leaves the cache empty and the lookup runs again on the next
                        // read.
                        _station = MonitoringInstance.GetStation(BaseData.StationId);
                    }
                    else
                    {
                        Common.Proxy.Logging.Logger.DoLog(Common.Proxy.Logging.Logger.LogLevel.Info, "Station getter, could not populate station from adapter since HostName is empty!");
                    }
                }

                return _station;
            }
            private set => _station = value;
        }

        /// <summary>
        /// This Property holds the data, used to populate this object.
        /// </summary>
        internal Contracts.Monitoring.SetupCollection DataContract { get => _data; private set => _data = value; }

        /// <summary>
        /// Returns the setup information about the tracks.
        /// </summary>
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

                    // The list is cached even when Tracks is null, so the result is then an empty
                    // list that is never rebuilt.
                    _trackEntries = new List<TrackEntry>();
                    if (DataContract.Tracks != null)
                    {
                        foreach (var entry in DataContract.Tracks)
                        {
                            var trackEntry = MonitoringInstance.CreateOrGetTrackEntry(entry);
                            _trackEntries.Add(trackEntry);
                        }
                    }
                }

                return _trackEntries;
            }
            private set => _trackEntries = value;
        }

        #endregion properties

        #region overrides

        protected override void OnInitialize(object data)
        {
            // Only _data is replaced; BaseData and any cached _trackEntries and _station keep
            // their earlier values.
            _data = (Contracts.Monitoring.SetupCollection)data;
        }

        /// <summary>
        /// Handles a meaningful presentation of the values from SetupCollection
        /// </summary>
        /// <returns>string output</returns>
        public override string ToString()
        {
            var w = new System.Text.StringBuilder();
            try
            {
                w.Append("\n[SetupCollection]:");
                w.AppendFormatSafe("Station: {0}, ", Station);
                w.AppendFormatSafe("TrackEntries: {0}, ", TrackEntries.Log());
                w.Append(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }

            return w.ToString();
        }

        #endregion Overrides

        #region IEquatable<Setupcollection>

        /// <summary>Overriding the default equals method</summary>
        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter is same as this-instance then return true.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // If this instance and value don't have the same run-time type then return false
            if (obj.GetType() != typeof(SetupCollection))
            {
                return false;
            }

            // Return true if the fields match.
            return Equals((SetupCollection)obj);
        }

        /// <summary>
        /// Overriding the default GetHashCode method.
        /// </summary>
        /// <returns>The hashcode of the data-light portion of the message</returns>
        public override int GetHashCode()
        {
            return _data != null ? TrackEntries.Count : 0;
        }

        /// <summary>Implementing equals operator</summary>
        public static bool operator ==(SetupCollection left, SetupCollection right)
        {
            return Equals(left, right);
        }

        /// <summary>Implementing not-equal operator</summary>
        public static bool operator !=(SetupCollection left, SetupCollection right)
        {
            return !Equals(left, right);
        }

        public bool Equals(SetupCollection other)
        {
            if (other is null)
            {
                return false;
            }

            // Optimization for a common success case.
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Equality looks only at the track entries, compared by position, so the same tracks
            // in a different order are not equal and the station is ignored.
            if (TrackEntries.Count != other.TrackEntries.Count)
            {
                return false;
            }

            // The index lambda relies on both lists having the same count, which the check above
            // guarantees.
            return !TrackEntries.Where((t, i) => !t.Equals(other.TrackEntries[i])).Any();
        }

        #endregion IEquatable<Setupcollection>
    }
}
