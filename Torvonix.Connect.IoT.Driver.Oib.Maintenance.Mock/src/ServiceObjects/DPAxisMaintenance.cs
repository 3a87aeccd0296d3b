/*
 * Tracks the DP axes of place heads per line and station together with each axis's head segment
 * activation, and publishes them as events. m_DPAxis holds the current state of every known axis,
 * while m_DPAxisChanged buffers copies of axes that are new or whose activation changed since the
 * last emission. FillDPAxis registers axes from head configuration and UpdateDPAxisTracking maps
 * verification data to activation values; both feed the buffer, which CreateDPAxisOffsetEvent
 * sends in one event and then empties. CreateEventAllDPAxis sends every known axis without
 * touching the buffer, and countDPAxisbyHeadSegmentActivation counts stored axes by state for one
 * station.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Common;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.ServiceParsers.Objects;
using System.ServiceModel.Configuration;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.ServiceObjects
{
    public class DPAxisMaintenance
    {
        // Services
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        private ExtensionSettings m_ExtensionSettings;
        private SharedServices m_SharedServices;

        /// <summary>
        /// Current state of every known axis, keyed by line path, machine id and axis id joined
        /// with dashes; this class replaces entries but never drops them.
        /// </summary>
        private Dictionary<string, DPAxisMaintenanceDetails> m_DPAxis = new Dictionary<string, DPAxisMaintenanceDetails>();
        /// <summary>
        /// Pending changes awaiting the next offset event; it holds separate copies, so later edits
        /// to m_DPAxis entries do not alter what is already queued.
        /// </summary>
        private Dictionary<string, DPAxisMaintenanceDetails> m_DPAxisChanged = new Dictionary<string, DPAxisMaintenanceDetails>();

        public DPAxisMaintenance(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = m_Provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = m_Provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = m_Provider.GetRequiredService<SharedServices>();
        }

        /// <summary>
        /// An axis whose stored entry matches on every compared field is left alone, keeping its
        /// activation state and queuing nothing; a new axis, or one whose head, name, location or
        /// identity fields differ, gets a fresh entry with activation Unknown and is queued.
        /// </summary>
        public void FillDPAxis(PlaceHead[] placeHeads, string lineFullPath, string machineId, bool emitDPAxisOffsets = true)
        {
            foreach (var head in placeHeads)
            {
                // Heads without GeneralData are skipped along with all their DP axes.
                if (head.GeneralData != null)
                {
                    foreach (var dpAxis in head.DpAxes)
                    {
                        var dpKeyID = getDPAxisKeyId(lineFullPath, machineId, dpAxis.GeneralData.UniqueId);

                        if (m_DPAxis.ContainsKey(dpKeyID))
                        {
                            // For example, if axis DP3 moves from head H1 to H2 under the same
                            // key, the HeadId check fails, the old entry is removed and the block
                            // below rebuilds it as Unknown.
                            if (m_DPAxis[dpKeyID].Id != dpAxis.GeneralData.UniqueId || m_DPAxis[dpKeyID].HeadId != head.GeneralData.UniqueId || 
                                m_DPAxis[dpKeyID].Name != dpAxis.GeneralData.Name || m_DPAxis[dpKeyID].Location != dpAxis.GeneralData.Location ||
                                m_DPAxis[dpKeyID].LineFullPath != lineFullPath || m_DPAxis[dpKeyID].StationMachineId != machineId)
                            {
                                m_DPAxis.Remove(dpKeyID);
                            }
                        }

                        if (!m_DPAxis.ContainsKey(dpKeyID))
                        {
                            var dpAxisDetails = new DPAxisMaintenanceDetails
                            {
                                Id = dpAxis.GeneralData.UniqueId,
                                HeadId = head.GeneralData.UniqueId,
                                Name = dpAxis.GeneralData.Name,
                                Location = dpAxis.GeneralData.Location,
                                HeadSegmentActivation = HeadSegmentActivationValues.Unknown,
                                LineFullPath = lineFullPath,
                                StationMachineId = machineId
                            };
                            m_DPAxis[dpKeyID] = dpAxisDetails;

                            // A newer entry for the same key replaces any change still pending for
                            // it.
                            if (m_DPAxisChanged.ContainsKey(dpKeyID))
                            {
                                m_DPAxisChanged.Remove(dpKeyID);
                            }

                            // A second object rather than dpAxisDetails, so UpdateDPAxisTracking
                            // changing the stored entry cannot rewrite the queued snapshot.
                            var dpAxisChangedDetails = new DPAxisMaintenanceDetails
                            {
                                Id = dpAxis.GeneralData.UniqueId,
                                HeadId = head.GeneralData.UniqueId,
                                Name = dpAxis.GeneralData.Name,
                                Location = dpAxis.GeneralData.Location,
                                HeadSegmentActivation = HeadSegmentActivationValues.Unknown,
                                LineFullPath = lineFullPath,
                                StationMachineId = machineId
                            };
                            m_DPAxisChanged[dpKeyID] = dpAxisChangedDetails;
                        }
                    }
                }
            }

            // When false, queued entries wait in the buffer until the next CreateDPAxisOffsetEvent
            // call, whether from here, from UpdateDPAxisTracking or from a caller.
            if (emitDPAxisOffsets)
            {
                CreateDPAxisOffsetEvent();
            }
        }
               
        /// <summary>
        /// Records are matched to axes by the line's full path, the station's serial number used as
        /// machine id and the record's UniqueId as axis id, so only axes FillDPAxis registered
        /// under that same key are updated; other records are ignored.
        /// </summary>
        public void UpdateDPAxisTracking(IStationData station, ILineData line, EquipmentServiceAndMaintenanceData[] equipmentServiceAndMaintenanceData)
        {
            foreach (var equipmentServiceData in equipmentServiceAndMaintenanceData)
            {
                var dpKeyID = getDPAxisKeyId(line.FullPath, station.SerialNumber, equipmentServiceData.UniqueId);

                if (m_DPAxis.ContainsKey(dpKeyID))
                {
                    foreach (var data in equipmentServiceData.VerificationDetails)
                    {
                        var changed = false;
                        // Only verification type 36 carries the activation code; values 0 to 6 map
                        // to states, and any other value matches no case and leaves the state as
                        // it was.
                        if (data.Type == 36)
                        {
                            // For example, a value of 3 on an axis in state Unknown sets
                            // DisabledByUser and marks a change; the same value reported again
                            // finds the state equal and changes nothing.
                            switch (data.Value)
                            {
                                // Enabled and used
                                case 0:
                                    if (m_DPAxis[dpKeyID].HeadSegmentActivation != HeadSegmentActivationValues.SegmentEnabled)
                                    {
                                        m_DPAxis[dpKeyID].HeadSegmentActivation = HeadSegmentActivationValues.SegmentEnabled;
                                        changed = true;
                                    }
                                    break;
                                // Disabled - Head adjustment process
                                case 1:
                                    if (m_DPAxis[dpKeyID].HeadSegmentActivation != HeadSegmentActivationValues.SegmentNotMounted)
                                    {
                                        m_DPAxis[dpKeyID].HeadSegmentActivation = HeadSegmentActivationValues.SegmentNotMounted;
                                        changed = true;
                                    }
                                    break;
                                // Disabled - Not used
                                case 2:
                                    if (m_DPAxis[dpKeyID].HeadSegmentActivation != HeadSegmentActivationValues.SegmentNotUsed)
                                    {
                                        m_DPAxis[dpKeyID].HeadSegmentActivation = HeadSegmentActivationValues.SegmentNotUsed;
                                        changed = true;
                                    }
                                    break;
                                // Disabled - By user (e.g. using the cockpit)
                                case 3:
                                    if (m_DPAxis[dpKeyID].HeadSegmentActivation != HeadSegmentActivationValues.DisabledByUser)
                                    {
                                        m_DPAxis[dpKeyID].HeadSegmentActivation = HeadSegmentActivationValues.DisabledByUser;
                                        changed = true;
                                    }
                                    break;
                                // Disabled - Due to axis warmup
                                case 4:
                                    if (m_DPAxis[dpKeyID].HeadSegmentActivation != HeadSegmentActivationValues.DisabledByHardwareAxisWarmup)
                                    {
                                        m_DPAxis[dpKeyID].HeadSegmentActivation = HeadSegmentActivationValues.DisabledByHardwareAxisWarmup;
                                        changed = true;
                                    }
                                    break;
                                // Disabled - Due to axis movement error
                                case 5:
                                    if (m_DPAxis[dpKeyID].HeadSegmentActivation != HeadSegmentActivationValues.DisabledByHardwareAxisMovementError)
                                    {
                                        m_DPAxis[dpKeyID].HeadSegmentActivation = HeadSegmentActivationValues.DisabledByHardwareAxisMovementError;
                                        changed = true;
                                    }
                                    break;
                                // Disabled - Due to valve closed
                                case 6:
                                    if (m_DPAxis[dpKeyID].HeadSegmentActivation != HeadSegmentActivationValues.DisabledByHardwareValveClosed)
                                    {
                                        m_DPAxis[dpKeyID].HeadSegmentActivation = HeadSegmentActivationValues.DisabledByHardwareValveClosed;
                                        changed = true;
                                    }
                                    break;
                            }                           
                        }

                        // Each change queues a snapshot of the current entry; several changes in
                        // one call overwrite it, so only the latest state for the axis is emitted.
                        if (changed)
                        {
                            if (m_DPAxisChanged.ContainsKey(dpKeyID))
                            {
                                m_DPAxisChanged.Remove(dpKeyID);
                            }

                            m_DPAxisChanged[dpKeyID] = new DPAxisMaintenanceDetails
                            {
                                Id = m_DPAxis[dpKeyID].Id,
                                HeadId = m_DPAxis[dpKeyID].HeadId,
                                Name = m_DPAxis[dpKeyID].Name,
                                Location = m_DPAxis[dpKeyID].Location,
                                HeadSegmentActivation = m_DPAxis[dpKeyID].HeadSegmentActivation,
                                LineFullPath = m_DPAxis[dpKeyID].LineFullPath,
                                StationMachineId = m_DPAxis[dpKeyID].StationMachineId
                            };
                        }
                    }
                }
            }

            // Called on every update; it emits only if something is queued, which may include
            // entries left by a FillDPAxis call made without emitting.
            CreateDPAxisOffsetEvent();
        }

        /// <summary>
        /// Sends one DPAxisOffset event holding every queued snapshot and then empties the buffer;
        /// with nothing queued no event is sent.
        /// </summary>
        public void CreateDPAxisOffsetEvent()
        {
            if (m_DPAxisChanged.Count > 0)
            {
                // ToArray copies the queued values before the deferred Select, so the payload
                // keeps its entries after Clear empties the dictionary below.
                var eventOcc = new EventOccurrence(
                       "Maintenance.Event.DPAxisOffset",
                       new Dictionary<string, object>
                       {
                                { 
                                    "Maintenance.Property.DPAxis",
                                    m_DPAxisChanged.Values.ToArray().Select(dp => dp.ToJson())
                                }
                       });

                m_SharedServices.EventDispatcher.TriggerEvent(eventOcc);
                m_DPAxisChanged.Clear();
            }
        }

        /// <summary>
        /// Sends every known axis in one DPAxis event, whether or not it changed, and leaves the
        /// change buffer untouched; an empty store sends nothing.
        /// </summary>
        public void CreateEventAllDPAxis()
        {
            if (m_DPAxis.Count > 0)
            {
                // The array holds the live entries and Select runs ToJson only when the payload is
                // enumerated, so each axis is projected with its state at that moment.
                var eventOcc = new EventOccurrence(
                       "Maintenance.Event.DPAxis",
                       new Dictionary<string, object>
                       {
                                {
                                    "Maintenance.Property.DPAxis",
                                    m_DPAxis.Values.ToArray().Select(dp => dp.ToJson())
                                }
                       });

                m_SharedServices.EventDispatcher.TriggerEvent(eventOcc);
            }
        }

        /// <summary>
        /// For example, line 'Site/L1', machine 'M7' and axis 'DP3' give the key 'Site/L1-M7-DP3'.
        /// </summary>
        private string getDPAxisKeyId(string lineFullPath, string machineId, string dpAxisUniqueId)
        {
            return lineFullPath + "-" + machineId + "-" + dpAxisUniqueId;
        }

        /// <summary>
        /// Counts stored axes on the given station and line whose activation is in the array; each
        /// state is checked against every axis, so a state listed twice counts its axes twice. For
        /// example, [SegmentNotUsed, DisabledByUser] with one axis in each state returns 2, and an
        /// empty array returns 0.
        /// </summary>
        public int countDPAxisbyHeadSegmentActivation(HeadSegmentActivationValues[] headSegmentActivationValues, string stationSerialNumber, string lineFullPath)
        {
            int count = 0;

            foreach (var status in headSegmentActivationValues)
            {
                foreach (var dpAxis in m_DPAxis)
                {
                    if (status == dpAxis.Value.HeadSegmentActivation && stationSerialNumber == dpAxis.Value.StationMachineId && lineFullPath == dpAxis.Value.LineFullPath)
                        count++;
                }
            }

            return count;
        }

    }
}
