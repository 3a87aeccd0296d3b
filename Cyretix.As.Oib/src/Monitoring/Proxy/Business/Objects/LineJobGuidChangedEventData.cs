using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{

    /// <summary> Represents the data for the LineJobGuidChanged monitoring event. </summary>
    [Serializable]
    public class LineJobGuidChangedEventData : MonitoringData
    {
        #region private Members

        /// <summary> The data contract </summary>
        private Contracts.Data.Monitoring.LineJobGuidChangedEventData _data;

        /// <summary> The location </summary>
        private ProcessingLocationId _locationId;

        /// <summary> The station </summary>
        private Station _station;

        #endregion private Members

        #region Constructors
        /// <summary>Initializes a new instance of the LineJobGuidChangedEventData class. </summary>
        public LineJobGuidChangedEventData()
        {
            // The parameterless path bypasses base initialisation until OnInitialize runs.
            _data = new Contracts.Data.Monitoring.LineJobGuidChangedEventData();
        }

        /// <summary> Initializes a new instance of the LineJobGuidChangedEventData class. </summary>
        /// <param name="data">The data contract instance.</param>
        public LineJobGuidChangedEventData(Contracts.Data.Monitoring.LineJobGuidChangedEventData data)
            : base(data)
        {
            _data = data;
        }

        /// <summary> Initializes a new instance of the LineJobGuidChangedEventData class. </summary>
        /// <param name="data">The data contract instance.</param>
        /// <param name="messageOID">OID of the Message.</param>
        public LineJobGuidChangedEventData(Contracts.Data.Monitoring.LineJobGuidChangedEventData data, int messageOID)
            : base(data, messageOID)
        {
            _data = data;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary> Gets or sets the data.</summary>
        internal Contracts.Data.Monitoring.LineJobGuidChangedEventData DataContract
        {
            get { return _data; }
            private set { _data = value; }
        }

        /// <summary> Gets or sets the station. </summary>
        public Station Station
        {
            get
            {
                if (_station == null)
                {
                    //this CheckAndSetOwningInstance is needed here, otherwise the returned Station will not have it's owning adapter set
                    CheckAndSetOwningInstance();

                    if (MonitoringInstance != null)
                    {
                        // The station lookup needs the owning monitoring instance, which the call
                        // above tries to set; until then the getter returns null and retries on
                        // the next read.
                        _station = MonitoringInstance.GetStation(BaseData.StationId);
                    }
                    else Logger.DoLog(Logger.LogLevel.Info, "Station getter, could not populate station from adapter since MonitoringInstance is empty!");
                }
                return _station;
            }
            private set { _station = value; }
        }

        /// <summary> Gets or sets the location. </summary>
        public ProcessingLocationId LocationId
        {
            get
            {
                if (_locationId == null)
                {
                    //this CheckAndSetOwningInstance is needed here, otherwise the returned Station will not have it's owning adapter set
                    CheckAndSetOwningInstance();

                    if (MonitoringInstance != null)
                    {
                        // Built only when a monitoring instance exists, so unlike
                        // ProcessingLocationAvailabilityState this getter can return null.
                        _locationId = new ProcessingLocationId(DataContract.ProcessingLocationId, MonitoringInstance);
                    }
                    else Logger.DoLog(Logger.LogLevel.Info, "LocationId getter, could not populate processing location from adapter since MonitoringInstance is null!");
                }
                return _locationId;
            }

            private set { _locationId = value; }
        }

        /// <summary> Gets the station time. </summary>
        public DateTime StationTime
        {
            get { return DataContract.StationTime; }
            // Private setters still write straight into the shared contract, so the contract is
            // the only place the value is held.
            private set { DataContract.StationTime = value; }
        }

        /// <summary> Gets the line job GUID. </summary>
        public string LineJobGuid
        {
            get { return DataContract.LineJobGuid; }
            private set { DataContract.LineJobGuid = value; }
        }

        #endregion Public Properties

        #region Methods

        /// <summary>Performs the necessary work to initialize the instance.</summary>
        /// <param name="data">The data contract instance.</param>
        protected override void OnInitialize(object data)
        {
            _data = (Contracts.Data.Monitoring.LineJobGuidChangedEventData)data;
            // InitializeBase must follow the assignment so the base data describes the same
            // contract the properties read.
            InitializeBase(_data);
        }

        /// <summary> Gets the data payload of this class as a CSV string. </summary>
        /// <returns>The data payload of this class as a CSV string.</returns>
        public override string ToString()
        {
            var output = new System.Text.StringBuilder();
            try
            {
                output.AppendFormatSafe("HostName: '{0}', ", HostName);
                output.AppendFormatSafe("MessageSendTime: '{0}', ", MessageSendTime);
                // LocationId and Station may run their lookups and log when no monitoring instance
                // is set.
                output.AppendFormatSafe("LocationId: '{0}', ", LocationId);
                output.AppendFormatSafe("LineJobGuid: '{0}', ", LineJobGuid);
                output.AppendFormatSafe("StationTime: '{0}', ", StationTime);
                output.AppendFormatSafe("Station: {0}, ", Station);
                output.Append(base.ToString());
            }
            catch (Exception ex) { }
            // Any exception leaves the partial text, which is still returned.
            return output.ToString();
        }

        #endregion Methods
    }
}
