namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Text;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;

    /// <summary>
    /// This class contains all HeartBeatData properties.
    /// </summary>
    [Serializable]
    public class HeartBeatEventData : MonitoringData
    {
        /// <summary>
        ///     The data contract.
        /// </summary>
        private Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.HeartBeatEventData _data;

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether adapter is connected to mon.
        /// </summary>
        /// <value>True, if adapter is connected to mon, false if adapter is not and null if it's unknown. </value>
        public bool? IsAdapterConnectedToMon
        {
            // The setter is private, so these values change only through the contract or
            // OnInitialize.
            get { return _data.IsAdapterConnectedToMon; }
            private set { _data.IsAdapterConnectedToMon = value; }
        }

        /// <summary>
        /// Gets the adapter to mon state change detected.
        /// </summary>
        /// <value>
        /// The adapter to mon state change detected.
        /// </value>
        public DateTime AdapterToMonStateChangeDetected
        {
            get { return _data.AdapterToMonStateChangeDetected; }
            private set { _data.AdapterToMonStateChangeDetected = value; }
        }

        /// <summary>
        /// Gets a value indicating whether true, if adapter is connected to core, false if adapter is not and null if it's unknown..
        /// </summary>
        /// <value>True, if adapter is connected to core, false if adapter is not and null if it's unknown. </value>
        public bool? IsAdapterConnectedToCore
        {
            get { return _data.IsAdapterConnectedToCore; }
            private set { _data.IsAdapterConnectedToCore = value; }
        }

        /// <summary>
        /// Gets the adapter to core state change detected.
        /// </summary>
        /// <value>
        /// The adapter to core state change detected.
        /// </value>
        public DateTime AdapterToCoreStateChangeDetected
        {
            get { return _data.AdapterToCoreStateChangeDetected; }
            private set { _data.AdapterToCoreStateChangeDetected = value; }
        }

        #endregion

        /// <summary>
        ///     Gets the data.
        /// </summary>
        /// <value>The data.</value>
        internal Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.HeartBeatEventData DataContract
        {
            get { return _data; }
            private set { _data = value; }
        }


        /// <summary>Initializes a new instance of the <see cref="HeartBeatEventData" /> class.</summary>
        public HeartBeatEventData()
        {
            _data = new Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.HeartBeatEventData();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeartBeatEventData"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public HeartBeatEventData(Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.HeartBeatEventData data) : base(data)
        {
            // The data is stored as given; with null, every property getter throws
            // NullReferenceException.
            _data = data;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeartBeatEventData"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="messageOID">The message OID.</param>
        public HeartBeatEventData(Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.HeartBeatEventData data, int messageOID) : base(data, messageOID)
        {
            _data = data;
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            _data = (Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.HeartBeatEventData)data;
            // Must follow the assignment, since the base is initialised from the contract just
            // stored.
            InitializeBase(_data);
        }

        /// <summary>
        ///     Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            try
            {
                // HostName and MessageSendTime come from the base; the two state-change times are
                // not printed.
                str.AppendFormatSafe("HostName: '{0}', ", HostName);
                str.AppendFormatSafe("MessageSendTime: '{0}', ", MessageSendTime);
                str.AppendFormatSafe("IsAdapterConnectedToMon: '{0}', ", IsAdapterConnectedToMon);
                str.AppendFormatSafe(" IsAdapterConnectedToCore: '{0}', ", IsAdapterConnectedToCore);
                // Appended with Append, not used as a format string, so braces in the base text
                // are copied as they stand.
                str.Append(base.ToString());
            }
            catch (Exception)
            {
            }

            return str.ToString();
        }
    }
}
