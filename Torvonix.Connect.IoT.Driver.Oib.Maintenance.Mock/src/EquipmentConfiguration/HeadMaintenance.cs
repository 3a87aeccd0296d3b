/*
 * Keeps the latest place head details reported for each line and station in one dictionary keyed
 * by head UniqueId. AddOrUpdate replaces everything stored for one line and machine pair with the
 * heads just reported, and GetAll exposes the stored map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Common;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.ServiceParsers.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.EquipmentConfiguration.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.EquipmentConfiguration
{
    public class HeadMaintenance
    {
        private Dictionary<string, HeadMaintenanceDetails> m_Heads = new Dictionary<string, HeadMaintenanceDetails>();        
        public void AddOrUpdate(PlaceHead[] placeHeads, string LineFullPath, string MachineId)
        {
            // ToList takes a snapshot because removing from a dictionary while enumerating it
            // throws.
            foreach(var h in m_Heads.ToList())
            {
                if (h.Value.LineFullPath == LineFullPath && h.Value.StationMachineId == MachineId)
                {
                    m_Heads.Remove(h.Key);
                }
            }

            foreach (var head in placeHeads)
            {
                // Heads without GeneralData have no id and are left out.
                if (head.GeneralData != null)
                {
                    var id = head.GeneralData.UniqueId;
                    var type = head.GeneralData.Type;
                    var location = head.GeneralData.Location;
                    var name = head.GeneralData.Name;
                    var typeId = head.GeneralData.TypeId;

                    // The key is the head id alone, so a head with the same UniqueId on another
                    // line or station overwrites that entry.
                    m_Heads[id] = new HeadMaintenanceDetails
                    {
                        Id = id,
                        Type = type,
						TypeId = typeId,
                        Location = location,
                        Name = name,
                        LineFullPath = LineFullPath,
                        StationMachineId = MachineId
                    };
                }
            }
        }
        /// <summary>
        /// Returns the stored dictionary itself, so changes made by the caller alter this store.
        /// </summary>
        public Dictionary<string, HeadMaintenanceDetails> GetAll()
        {
            return m_Heads;
        }
    }
}
