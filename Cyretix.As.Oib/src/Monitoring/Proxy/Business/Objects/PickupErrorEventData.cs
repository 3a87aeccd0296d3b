using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>Represents the data for the pick-up error detected monitoring event.</summary>
    [Serializable]
    public class PickupErrorEventData : MonitoringData
    {
        #region private Members

        /// <summary>
        /// The wrapper keeps this reference, not a copy, so the lazily built properties below
        /// always read the contract that OnInitialize or a constructor last stored.
        /// </summary>
        private Contracts.Data.Monitoring.PickupErrorEventData _data;
        private PickupError _pickupError;
        private Station _station;

        #endregion private Members

        #region Public Properties

        /// <summary>Gets or sets the pick-up error information.</summary>
        public PickupError PickupError
        {
            get
            {
                // The result is cached only once built; while MonitoringInstance is null this
                // returns null and the next call tries again.
                if (_pickupError == null)
                {
                    //this CheckAndSetOwningInstance is needed here, otherwise the returned Station will not have it's owning adapter set
                    CheckAndSetOwningInstance();
                    if (MonitoringInstance != null)
                    {
                        // The wrapper is built around the contract's own PickupError, so it reads
                        // the values in place rather than a snapshot.
                        _pickupError = new PickupError(DataContract.PickupError, MonitoringInstance);
                    }
                    else Logger.DoLog(Logger.LogLevel.Info, "PickupError getter, could not populate pickup error from adapter since MonitoringInstance is null!");
                }
                return _pickupError;
            }
            private set { _pickupError = value; }
        }

        /// <summary>Gets or sets the station information.</summary>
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
                        // The station is looked up by the StationId of the base data, so it can
                        // only be found once the owning monitoring instance is known.
                        _station = MonitoringInstance.GetStation(BaseData.StationId);
                    }
                    else Logger.DoLog(Logger.LogLevel.Info, "Station getter, could not populate station from adapter since MonitoringInstance is empty!");
                }
                return _station;
            }
            private set { _station = value; }
        }

        /// <summary>Gets the data contract object to which this instance is delegating/encapsulating.</summary>
        internal Contracts.Data.Monitoring.PickupErrorEventData DataContract
        {
            get { return _data; }
            private set { _data = value; }
        }
        #endregion Public Properties

        #region Constructors

        /// <summary>Initializes a new instance of the PickupErrorEventData class. Default Constructor necessary for test case new .ctor(ROI)</summary>
        public PickupErrorEventData()
        {
            // The parameterless constructor skips the base constructor that takes data, so base
            // data is only set up later through OnInitialize.
            _data = new Contracts.Data.Monitoring.PickupErrorEventData();
        }

        /// <summary>Initializes a new instance of the PickupErrorEventData class.</summary>
        /// <param name="data">The data contract instance.</param>
        public PickupErrorEventData(Contracts.Data.Monitoring.PickupErrorEventData data)
            : base(data)
        {
            _data = data;
        }

        /// <summary>Initializes a new instance of the PickupErrorEventData class.</summary>
        /// <param name="data">The data contract instance.</param>
        /// <param name="messageOID">OID of the Message.</param>
        public PickupErrorEventData(Contracts.Data.Monitoring.PickupErrorEventData data, int messageOID)
            : base(data, messageOID)
        {
            _data = data;
        }

        #endregion Constructors

        #region Methods

        /// <summary>Performs the necessary work to initialize the instance.</summary>
        /// <param name="data">The data contract instance.</param>
        protected override void OnInitialize(object data)
        {
            // The cast throws InvalidCastException for any other contract type; InitializeBase
            // must follow so the base data matches the same contract.
            _data = (Contracts.Data.Monitoring.PickupErrorEventData)data;
            InitializeBase(_data);
        }

        /// <summary> String representation of this instance </summary>
        /// <returns> Values written as string </returns>
        public override string ToString()
        {
            var output = new System.Text.StringBuilder();
            try
            {
                // The getters used here can log and return null when no monitoring instance is
                // set, so the text may show empty values.
                output.AppendFormatSafe("HostName: '{0}', ", HostName);
                output.AppendFormatSafe("MessageSendTime: '{0}', ", MessageSendTime);
                // Reading PickupError and Station here can start their lazy lookup as a side
                // effect of logging.
                output.AppendFormatSafe("PickupError: '{0}', ", PickupError);
                output.AppendFormatSafe("Station: {0}, ", Station);
                output.Append(base.ToString());
            }
            catch (Exception ex) { }
            // Any exception leaves whatever text was built so far, so the result can stop partway
            // through.
            return output.ToString();
        }

        #endregion Methods
    }
}
