using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;


namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using Contracts = Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;

    /// <summary>
    /// Signalisation of Image splice event; for each pick and place.
    /// </summary>
    [Serializable] 
    public class SpliceEventData : StationBase
    {
        #region Fields

        private Contracts.SpliceEventData _data;
        private System.Collections.Generic.List<SpliceEvent> _listSpliceEvents;

        #endregion

        #region Properties

        /// <summary>
        /// This Property holds the data, used to populate this object.
        /// </summary>
        internal Contracts.SpliceEventData DataContract { get => _data; private set => _data = value; }

        /// <summary>
        /// One or more splice events of any type tracks.
        /// </summary>
        public System.Collections.Generic.List<SpliceEvent> SpliceEvents
        {
            get
            {
                if (_listSpliceEvents == null)
                {
                    // The first read fixes the list; later changes to _data.SpliceEvents, or a new
                    // contract set through OnInitialize, are not reflected in it.
                    _listSpliceEvents = _data.SpliceEvents.ToList<SpliceEvent, Contracts.SpliceEvent>(MonitoringInstance);
                }

                return _listSpliceEvents;
            }
            private set => _listSpliceEvents = value;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Here, the data is assigned to the Data property.
        /// </summary>
        /// <param name="data">For this instance Data is Needed of type Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.SpliceEventData.</param>
        protected override void OnInitialize(object data)
        {
            _data = (Contracts.SpliceEventData)data;
            // InitializeBase keeps the station base state in step with the new contract, but the
            // cached _listSpliceEvents is not cleared.
            InitializeBase(_data);
        }

        /// <summary>
        /// Handles meaningful presentation of the values from this instance
        /// </summary>
        /// <returns>string value</returns>
        public override string ToString()
        {
            var w = new System.Text.StringBuilder();
            try
            {
                w.Append("[SpliceEventData]: ");
                // Reading SpliceEvents here builds and caches the list as a side effect of
                // logging.
                w.AppendFormatSafe("SpliceEvents: {0}, ", SpliceEvents.Log());
                w.AppendFormatSafe(base.ToString());
            }
            catch
            {
                // ignored
            }
            return w.ToString();
        }
        #endregion


        #region Constructors

        /// <summary>
        /// Is required by the Prism ContainerRegistry to create this object using the IoC Container.
        /// For Data Exchange this Object is populated with a proxy object from the SERVICE-REFERENCES of the Client.
        /// </summary>
        public SpliceEventData()
        {
            _data = new Contracts.SpliceEventData();
        }

        /// <summary>
        /// This constructor is used to create this Object using the proxyobject from data.
        /// Be aware, that this constructor does not update the messageOID-Helper required by objects, whose Access check
        /// for TransferOperations want to know, if an object is once sent from Core and not modified and unchanged returned.
        /// </summary>
        /// <param name="data">data to create the object from</param>
        public SpliceEventData(Contracts.SpliceEventData data) : base(data)
        {
            _data = data;
        }

        /// <summary>
        /// This constructor is used to create this Object using the proxyobject from data.
        /// The methods that use this object should write the the messageOID, so received objects can be tracked.
        /// </summary>
        /// <param name="data">data to create the object from</param>
        /// <param name="messageOID">the Objectid (hashcode of the data portion object) of the Operation Parameter</param>
        public SpliceEventData(Contracts.SpliceEventData data, int messageOID) : base(data, messageOID)
        {
            _data = data;
        }

        #endregion
    }
}
