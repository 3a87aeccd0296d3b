/*
 * Wraps a monitoring line contract as a proxy model whose name reads and writes the contract
 * directly and whose station list is built once, on first read, from the contract's stations.
 * Stations are resolved through the owning monitoring instance where one is available; stations it
 * cannot find are logged and wrapped directly. OnInitialize swaps in a new contract and hands it
 * to the base class, and ToString renders the name, the stations and the base data for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;
using SiplaceContracts = Siemens.Valvirio.Oib.Monitoring.Contracts;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    [Serializable]
    public class Line: LineBase
    {
        /// <summary>
        /// Cache for Stations; null means not yet built, and once set the same list is returned on
        /// every later read.
        /// </summary>
        private List<Station> _liststations;

        public Line()
        {
            DataContract = new SiplaceContracts.Data.Monitoring.Line();
            // Shares the new contract with the base class so that both layers read the same object
            // from the start.
            BaseData = DataContract;
        }

        internal SiplaceContracts.Data.Monitoring.Line DataContract { get; private set; }

        /// <summary>
        /// The name of the line
        /// </summary>
        public string Name
        {
            get => DataContract.LineName;
            set => DataContract.LineName = value;
        }

        /// <summary>
        /// List of Station that are available in this Line
        /// </summary>
        /// <value>List of Station</value>
        public List<Station> Stations
        {
            get
            {
                if (_liststations == null)
                {
                    // Resolves MonitoringInstance before use; if it stays null, the else branch
                    // converts the stations without any lookups.
                    CheckAndSetOwningInstance();
                    if (MonitoringInstance != null)
                    {
                        _liststations = new List<Station>();

                        // A missing contract station list leaves an empty, non-null list.
                        if (DataContract.Stations != null)
                        {
                            foreach (SiplaceContracts.Data.Ois.Station station in DataContract.Stations)
                            {
                                // Asks the monitoring instance for its Station matching this
                                // contract entry.
                                Station s = MonitoringInstance.GetStation(station);
                                if (s != null)
                                {
                                    _liststations.Add(s);
                                    continue;
                                }

                                Common.Proxy.Logging.Logger.DoLog(Common.Proxy.Logging.Logger.LogLevel.Error, "Line.Station failed to retrieve Station from Configuration with Id=" + station.StationId.ToString());

                                // A failed lookup does not drop the station: it is logged and
                                // wrapped directly, so the list keeps one entry per contract
                                // station, e.g. three contract stations with one unknown still
                                // give three entries.
                                s = new Station(station, MonitoringInstance);
                                _liststations.Add(s);
                            }
                        }
                    }
                    else
                    {
                        _liststations = Helper.Convert.ToList<Station, SiplaceContracts.Data.Ois.Station>(DataContract.Stations, MonitoringInstance);
                    }
                }

                return _liststations;
            }
            private set => _liststations = value;
        }

        /// <summary>
        /// Implementing assembly-specific logic of the initialization of data member
        /// </summary>
        /// <param name="data">The data being initialized</param>
        protected override void OnInitialize(object data)
        {
            DataContract = (SiplaceContracts.Data.Monitoring.Line)data;
            // Passes the new contract to the base class so its shared fields follow it.
            InitializeBase(DataContract);
        }

        /// <summary>
        /// Overrides ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder _logMessage = new StringBuilder();

            try
            {
                _logMessage.Append("[Line]: ");

                _logMessage.AppendFormatSafe("Name: {0}, ", Name);
                // Reading Stations here may trigger the lazy build and its lookups; any exception
                // is swallowed below, leaving whatever text was appended so far.
                _logMessage.AppendFormatSafe("Stations: {0}", Stations.Log());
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
