using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{

    /// <summary>
    /// Represents the data for SpeedLossReasonChanged monitoring event: The active speed losses of a station have changed.
    /// </summary>
    [Serializable]
    public class SpeedLossReasonChangedEventData : StationBase
    {
        #region Private Members

        /// <summary>The data.</summary>
        private Contracts.Data.Monitoring.SpeedLossReasonChangedEventData _data;

        /// <summary>The list active speed loss reasons.</summary>
        private List<SpeedLossReason> _listActiveSpeedLossReasons;
        #endregion Private Members

        #region Public Properties

        /// <summary> Gets the time stamp. </summary>
        public DateTime TimeStamp
        {
            // Reads through _data, so it throws if a null contract was given to a constructor.
            get { return _data.TimeStamp; }
        }

        /// <summary> Gets a little collection of active speed loss reasons of a station </summary>
        public List<SpeedLossReason> ActiveSpeedLossReasons
        {
            get
            {
                // A null contract list gives an empty list that is cached, so callers never
                // receive null and changes to the contract list after the first read are not
                // picked up.
                return _listActiveSpeedLossReasons ?? (_listActiveSpeedLossReasons =
                    DataContract.ActiveSpeedLossReasons != null
                    ? Helper.Convert.ToList<SpeedLossReason, Contracts.Data.Monitoring.SpeedLossReason>(DataContract.ActiveSpeedLossReasons, MonitoringInstance)
                    : new List<SpeedLossReason>());
            }
            private set { _listActiveSpeedLossReasons = value; }
        }

        /// <summary>
        /// Gets the data contract
        /// </summary>
        internal Contracts.Data.Monitoring.SpeedLossReasonChangedEventData DataContract
        {
            get { return _data; }
            private set { _data = value; }
        }
        #endregion Public Properties

        #region Public methods

        /// <summary>
        /// Gets the data payload of this class as a CSV string.
        /// </summary>
        /// <returns> </returns>
        public override string ToString()
        {
            var output = new System.Text.StringBuilder();
            try
            {
                output.Append("[SpeedLossReasonChangedEventData]: ");
                // The round-trip "O" format keeps the full precision and the DateTime kind in the
                // log text.
                output.AppendFormatSafe("TimeStamp: {0}, ", TimeStamp.ToString("O"));
                output.AppendFormatSafe("ActiveSpeedLossReasons: {0}, ", ActiveSpeedLossReasons.Log());
                output.AppendFormatSafe(base.ToString());
            }
            catch { }
            return output.ToString();
        }

        /// <summary> Performs the necessary work to initialize the instance. </summary>
        /// <param name="data"> The data contract instance. </param>
        protected override void OnInitialize(object data)
        {
            _data = (Contracts.Data.Monitoring.SpeedLossReasonChangedEventData)data;
            // The cast and the base initialisation must match, so both use the same contract.
            InitializeBase(_data);
        }
        #endregion Public methods

        #region Constructors
        /// <summary>Initializes a new instance of the SpeedLossReasonChangedEventData class. Default Constructor necessary for test case new .ctor(ROI)</summary>
        public SpeedLossReasonChangedEventData()
        {
            // Only this constructor creates a contract; the others keep the one passed in, which
            // may be null.
            _data = new Contracts.Data.Monitoring.SpeedLossReasonChangedEventData();
        }

        /// <summary>Initializes a new instance of the SpeedLossReasonChangedEventData class.</summary>
        /// <param name="data">The data contract instance.</param>
        public SpeedLossReasonChangedEventData(Contracts.Data.Monitoring.SpeedLossReasonChangedEventData data)
            : base(data)
        {
            _data = data;
        }

        /// <summary>Initializes a new instance of the SpeedLossReasonChangedEventData class.</summary>
        /// <param name="data">The data contract instance.</param>
        /// <param name="messageOID">OID of the Message.</param>
        public SpeedLossReasonChangedEventData(Contracts.Data.Monitoring.SpeedLossReasonChangedEventData data, int messageOID)
            : base(data, messageOID)
        {
            _data = data;
        }
        #endregion Constructors
    }
}
