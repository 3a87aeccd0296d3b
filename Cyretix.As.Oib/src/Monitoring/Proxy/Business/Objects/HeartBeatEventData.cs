using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using Contracts = Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;

    /// <summary>
    /// Signal with connection state of adapter to core information.
    /// </summary>
    [Serializable]
    public class HeartBeatEventData : MonitoringData
    {
        #region Fields
        private Contracts.HeartBeatEventData _data;
        private System.Collections.Generic.List<Station> _stations;

        #endregion

        #region Properties

        /// <summary>
        /// Current connection state of adapter to monitoring.
        /// true   -> adapter has a connection to monitoring
        /// false  -> adapter has no connection to monitoring
        /// null   -> connection state not defined / not distinguishable
        /// </summary>
        public bool? IsAdapterConnectedToMon { get => _data.IsAdapterConnectedToMon;
            // Setters are private, so clients can only read the connection state delivered by the
            // contract.
            private set => _data.IsAdapterConnectedToMon = value; }

        /// <summary>
        /// Time stamp when connection state from adapter to monitoring changed.
        /// </summary>
        public DateTime AdapterToMonStateChangeDetected { get => _data.AdapterToMonStateChangeDetected;
            private set => _data.AdapterToMonStateChangeDetected = value; }

        /// <summary>
        /// Current connection state of adapter to core.
        /// true   -> adapter has a connection to core
        /// false  -> adapter has no connection to core
        /// null   -> connection state not defined / not distinguishable
        /// </summary>
        public bool? IsAdapterConnectedToCore { get => _data.IsAdapterConnectedToCore;
            private set => _data.IsAdapterConnectedToCore = value; }

        /// <summary>
        /// Time stamp when connection state from adapter to core changed.
        /// </summary>
        public DateTime AdapterToCoreStateChangeDetected { get => _data.AdapterToCoreStateChangeDetected;
            private set => _data.AdapterToCoreStateChangeDetected = value; }

        /// <summary>
        /// Gets the stations.
        /// </summary>
        /// <value>The stations.</value>
        public System.Collections.Generic.List<Station> Stations
        {
            get
            {
                if (_stations == null)
                {
                    // The owner has to be resolved first, because the branch below depends on
                    // whether a monitoring instance exists.
                    CheckAndSetOwningInstance();
                    if (MonitoringInstance != null)
                    {
                        // The list is cached even when ConnectedStations is null, so a later read
                        // returns it empty without looking again.
                        _stations = new System.Collections.Generic.List<Station>();

                        if (DataContract.ConnectedStations != null)
                        {
                            foreach (var entry in DataContract.ConnectedStations)
                            {
                                var station = MonitoringInstance.GetStation(entry);
                                if (station != null)
                                {
                                    _stations.Add(station);
                                }
                                else
                                {
                                    // A station that is not found is still reported: a wrapper is
                                    // built from the raw entry, so the list keeps one element per
                                    // connected station.
                                    Logger.DoLog(Logger.LogLevel.Error, "Line.Station failed to retrieve Station from Configuration with Id=" + entry.StationId);
                                    station = new Station(entry, MonitoringInstance);
                                    _stations.Add(station);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch runs when MonitoringInstance is null, so the conversion
                        // receives a null owner, and the stations it creates have no monitoring
                        // instance.
                        _stations = DataContract.ConnectedStations.ToList<Station, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.Station>(MonitoringInstance);
                    }
                }

                return _stations;
            }
            private set => _stations = value;
        }

        /// <summary>
        /// This Property holds the data, used to populate this object.
        /// </summary>
        internal Contracts.HeartBeatEventData DataContract { get => _data; private set => _data = value; }

        #endregion

        #region Constructors

        /// <summary>
        /// Is required by the Prism ContainerRegistry to create this object using the IoC Container.        
        /// </summary>        
        public HeartBeatEventData()
        {
            _data = new Contracts.HeartBeatEventData();
        }

        /// <summary>
        /// This constructor is used to create this Object using the proxyobject from data.        
        /// Be aware, that this constructor does not update the messageOID-Helper required by objects, whose Access check
        /// for TransferOperations want to know, if an object is once sent from Core and not modified and unchanged returned.
        /// </summary>
        /// <param name="data">data to create the object from</param>
        public HeartBeatEventData(Contracts.HeartBeatEventData data): base(data)
        {
            _data = data;
        }

        /// <summary>
        /// This constructor is used to create this Object using the proxyobject from data.
        /// The methods that use this object should write the the messageOID, so received objects can be tracked.
        /// </summary>
        /// <param name="data">data to create the object from</param>
        /// <param name="messageOID">the Objectid (hashcode of the data portion object) of the Operation Parameter</param>
        public HeartBeatEventData(Contracts.HeartBeatEventData data, int messageOID):base(data, messageOID)
        {
            _data = data;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Here, the data is assigned to the Data property.
        /// </summary>
        /// <param name="data">For this instance Data is Needed of type Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.HeartBeatEventData</param>
        protected override void OnInitialize(object data)
        {
            _data = (Contracts.HeartBeatEventData)data;
            // The base is re-initialized too, so base-class state follows the new contract, unlike
            // the SetupCollection override.
            InitializeBase(_data);
        }

        /// <summary>
        /// Handles the Meaningful ToString Value for this Object
        /// </summary>
        /// <returns>meaningful String</returns>
        public override string ToString()
        {
            var w = new System.Text.StringBuilder();
            try
            {
               
                // Only the two connection flags are printed; the timestamps and stations are left
                // out of the log text.
                w.AppendFormatSafe("IsAdapterConnectedToMon: '{0}', ", IsAdapterConnectedToMon);
                w.AppendFormatSafe(" IsAdapterConnectedToCore: '{0}', ", IsAdapterConnectedToCore);
                w.Append(base.ToString());
            }
            catch(Exception)
            {
                // ignored
            }
            return w.ToString();
        }

        #endregion
    }
}
