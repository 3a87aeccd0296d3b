/*
 * Keeps an in-memory map of tape feeders keyed by unique id, filled from arrays of TapeFeeder
 * setup data and read back through GetAll.
 */
using System;
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.SetupConfiguration.Objects;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.SetupConfiguration
{
    public class FeederMaintenance
    {
        private Dictionary<string, FeederMaintenanceDetails> m_Feeders = new Dictionary<string, FeederMaintenanceDetails>();

        /// <summary>
        /// Each feeder with GeneralData is stored under its UniqueId, replacing any earlier entry
        /// with that id. The last one wins, even across calls for other lines or machines. Feeders
        /// without GeneralData are skipped. A null array throws at the foreach, and a null UniqueId
        /// throws at the dictionary indexer.
        /// </summary>
        public void AddOrUpdate(TapeFeeder[] tapeFeeders, string LineFullPath,string MachineId)
        {
            foreach (TapeFeeder tapeFeeder in tapeFeeders)
            {
                if (tapeFeeder.GeneralData != null)
                {
                    var uniqueid = tapeFeeder.GeneralData.UniqueId;
                    var feederType = tapeFeeder.GeneralData.Type;
                    var feederTypeId = tapeFeeder.GeneralData.TypeId;
                    var location = tapeFeeder.GeneralData.Location;
                    var feederName = tapeFeeder.GeneralData.Name;
                    m_Feeders[uniqueid] = new FeederMaintenanceDetails()
                    {
                        FeederId = uniqueid,
                        FeederType = feederType,
                        FeederTypeId = feederTypeId,
                        Location = location,
                        Name = feederName,
                        StationMachineId = MachineId,
                        LineFullPath = LineFullPath
                    };
                }
            }
        }
        /// <summary>
        /// Returns the live dictionary, not a copy, so callers see later updates and can change the
        /// stored entries.
        /// </summary>
        public Dictionary<string, FeederMaintenanceDetails> GetAll()
        {
            return m_Feeders;
        }
    }
}
