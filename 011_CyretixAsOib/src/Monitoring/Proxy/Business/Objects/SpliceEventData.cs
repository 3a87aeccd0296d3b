/*
 * Wraps an OIS SpliceEventData contract as a station-level object and exposes its splice events as
 * proxy SpliceEvent objects. On the first read of SpliceEvents, the contract's events are
 * converted through Convert.ToList with the owning monitoring instance. The result is cached for
 * all later reads.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;

    [Serializable]
    public class SpliceEventData : StationBase
    {
        private Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.SpliceEventData _data;

        /// <summary>
        /// Cache for SpliceEvents. It is null until the first read.
        /// </summary>
        private List<SpliceEvent> _listSpliceEvents;

        public SpliceEventData()
        {
            _data = new Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.SpliceEventData();
        }

        /// <summary>
        /// This constructor and the next one store the given contract without a null check. The
        /// parameterless constructor creates an empty one instead.
        /// </summary>
        public SpliceEventData(Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.SpliceEventData data) : base(data)
        {
            _data = data;
        }

        public SpliceEventData(Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.SpliceEventData data, int messageOID) : base(data, messageOID)
        {
            _data = data;
        }

        internal Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.SpliceEventData DataContract
        {
            get { return _data; }
            private set { _data = value; }
        }

        /// <summary>
        /// The list is built once. Later changes to the contract's SpliceEvents are not seen, and
        /// edits to the returned list are not written back into the contract.
        /// </summary>
        public List<SpliceEvent> SpliceEvents
        {
            get
            {
                if (_listSpliceEvents == null)
                {
                    _listSpliceEvents = Cyretix.As.Oib.Monitoring.Proxy.Business.Helper.Convert.ToList<SpliceEvent, Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.SpliceEvent>(_data.SpliceEvents, MonitoringInstance);
                }

                return _listSpliceEvents;
            }
            private set { _listSpliceEvents = value; }
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            // The contract is stored here and then passed to InitializeBase, so this class and its
            // base work on the same object.
            _data = (Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.SpliceEventData)data;

            this.InitializeBase(_data);
        }
    }
}
