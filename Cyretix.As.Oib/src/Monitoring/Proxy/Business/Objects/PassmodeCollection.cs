/*
 * Wraps a monitoring passmode collection contract: a list of per-location passmode states, the
 * station they belong to and a station time. The contract is shared with the base class through
 * BaseData, the state list is wrapped lazily into PassmodeLocation objects, and the Station is
 * looked up lazily through the owning monitoring instance by the base data's station id. ToString
 * renders all of these for logging.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;
using System;
using SiplaceContracts = Siemens.Valvirio.Oib.Monitoring.Contracts;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    [Serializable]
    public class PassmodeCollection : MonitoringData
    {
        /// <summary>
        /// Lazy caches; null means not yet built or not yet found.
        /// </summary>
        private List<PassmodeLocation> _listPassmodeLocations;
        private Station _station;

        public PassmodeCollection()
        {
            DataContract = new SiplaceContracts.Data.Monitoring.PassmodeCollection();
            BaseData = DataContract;
        }

        internal PassmodeCollection(SiplaceContracts.Data.Monitoring.PassmodeCollection data)
            : base(data)
        {
            DataContract = data;
            // A null contract is replaced by an empty one and handed to the base as well, so later
            // property reads find a contract to read from.
            if (DataContract == null)
            {
                DataContract = new SiplaceContracts.Data.Monitoring.PassmodeCollection();
                BaseData = DataContract;
            }
        }

        internal PassmodeCollection(SiplaceContracts.Data.Monitoring.PassmodeCollection data, int messageOID)
            : base(data, messageOID)
        {
            // Unlike the constructor above, this one keeps a null contract as given.
            DataContract = data;
        }

        internal SiplaceContracts.Data.Monitoring.PassmodeCollection DataContract { get; private set; }

        public List<PassmodeLocation> PassmodeStates
        {
            get
            {
                if (_listPassmodeLocations == null)
                {
                    // Built without the monitoring instance: each contract entry becomes one
                    // PassmodeLocation, and a null contract list gives an empty list.
                    _listPassmodeLocations = new List<PassmodeLocation>();

                    if (DataContract.PassmodeStates != null)
                    {
                        foreach (var data in DataContract.PassmodeStates)
                        {
                            _listPassmodeLocations.Add(new PassmodeLocation(data));
                        }
                    }
                }

                return _listPassmodeLocations;
            }
            private set => _listPassmodeLocations = value;
        }

        /// <summary>
        /// The Station that the passmode definition is being made on.
        /// </summary>
        public Station Station
        {
            get
            {
                if (_station == null)
                {
                    CheckAndSetOwningInstance();
                    if (MonitoringInstance != null)
                    {
                        // Looks up by the station id in BaseData, the base class's copy of the
                        // contract; a null result is not cached, so the lookup repeats on the next
                        // read.
                        _station = MonitoringInstance.GetStation(BaseData.StationId);
                    }
                    else
                    {
                        // Without an instance the getter logs and returns null, and tries again on
                        // the next read.
                        Common.Proxy.Logging.Logger.DoLog(Common.Proxy.Logging.Logger.LogLevel.Info, "Station getter, could not populate station from adapter since HostName is empty!");
                    }
                }
                return _station;
            }
            private set => _station = value;
        }

        /// <summary>
        /// Time this passmode collection was created.
        /// </summary>
        public System.DateTime StationTime
        {
            get => DataContract.StationTime;
            set => DataContract.StationTime = value;
        }

        protected override void OnInitialize(object data)
        {
            DataContract = (SiplaceContracts.Data.Monitoring.PassmodeCollection)data;
        }

        /// <summary>
        /// Overrides ToString to provide a logging-friendly version.
        /// </summary>
        /// <returns>This instance as a logging string</returns>
        public override string ToString()
        {
            StringBuilder _logMessage = new StringBuilder();

            try
            {
                _logMessage.Append("[PassmodeCollection]: ");
                // PassmodeStates is rendered first, then Station, whose read may perform the
                // lookup; a throw in either keeps the text built so far.
                _logMessage.AppendFormatSafe("PassmodeStates: {0}", PassmodeStates.Log());
                _logMessage.AppendFormatSafe("Station: {0}, ", Station);
                _logMessage.AppendFormatSafe("StationTime: {0}, ", StationTime);
                _logMessage.Append(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }
            return _logMessage.ToString();
        }

    }
}
