/*
 * Keeps an in-memory map of nozzles held in the garage, keyed by unique id. The map is filled from
 * NozzleInGarage setup data and read back through GetAll. The constructor takes a logger.
 */
using System;
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.SetupConfiguration.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Enums;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.SetupConfiguration
{
    public class NozzleMaintenance
    {
        private IDriverLogger m_Log;

        private Dictionary<string, NozzleMaintenanceDetails> m_Nozzles = new Dictionary<string, NozzleMaintenanceDetails>();

        public NozzleMaintenance(IDriverLogger log)
        {
            m_Log = log;
        }

        /// <summary>
        /// Each nozzle with GeneralData is stored under its UniqueId, replacing any earlier entry
        /// with that id, even from another line or machine. Nozzles without GeneralData are
        /// skipped. A null array throws at the foreach, and a null UniqueId throws at the indexer.
        /// </summary>
        public void AddOrUpdate(NozzleInGarage[] nozzles, string LineFullPath, string MachineId)
        {
            foreach (var nozzle in nozzles)
            {
                if (nozzle.GeneralData != null)
                {
                    var uniqueid = nozzle.GeneralData.UniqueId;
                    m_Nozzles[uniqueid] = new NozzleMaintenanceDetails()
                    {
                        NozzleId = uniqueid,
                        NozzleIdSourceType = (NozzleIdSourceType)nozzle.GeneralData.UniqueIdSourceType,
                        NozzleType = nozzle.GeneralData.Type,
                        NozzleTypeId = nozzle.GeneralData.TypeId,
                        Location = nozzle.GeneralData.Location,
                        Name = nozzle.GeneralData.Name,
                        StationMachineId = MachineId,
                        LineFullPath = LineFullPath
                    };
                }
            }
        }
        /// <summary>
        /// Returns the live dictionary, not a copy.
        /// </summary>
        public Dictionary<string, NozzleMaintenanceDetails> GetAll()
        {
            return m_Nozzles;
        }
    }
}
