/*
 * Turns one TraceabilityData record into event property dictionaries keyed by
 * "Traceability.Property." names. LoadTraceabilitySimpleData builds the flat header entries.
 * LoadTraceabilityComplexData starts from a copy of those entries, adds converted collections and
 * also keeps most converted lists in properties of this instance. Component types load first so
 * that locations and packaging units can resolve their ComponentTypeId. Locations load before
 * panels because panel packagings are matched against the packaging units found in the locations'
 * positions.
 */
using System;
using System.Collections.Generic;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
    public class TraceabilityComplexData
    {
        /// <summary>
        /// Both dictionaries are replaced, not cleared, on each load, so a reference taken from an
        /// earlier call keeps its old contents.
        /// </summary>
        public Dictionary<string, object> eventPropertiesSimpleData = new Dictionary<string, object>();
        public Dictionary<string, object> eventPropertiesComplexData = new Dictionary<string, object>();

        public List<ComponentTypeData> ComponentTypes { get; set; }

        public List<ConsumptionData> Consumptions { get; set; }

        public List<ErrorCodeData> ErrorCodes { get; set; }

        public List<JobData> Jobs { get; set; }

        public List<LocationTraceabilityData> Locations { get; set; }

        public List<PackagingUnitData> PackagingUnits { get; set; }

        public List<PanelData> Panels { get; set; }

        public List<PrinterTraceabilityData> printers { get; set; }

        public List<ProcessLensTraceabilityData> Lenses { get; set; }

        /// <summary>
        /// Writes twelve keys: ten values taken from the record as given, including nulls, and the
        /// caller's line and station names. The new dictionary is stored in
        /// eventPropertiesSimpleData before it is returned.
        /// </summary>
        public Dictionary<string, object> LoadTraceabilitySimpleData(TraceabilityData traceabilityData, string lineName, string stationName)
        {
            eventPropertiesSimpleData = new Dictionary<string, object>()
                {
                    { "Traceability.Property.BaseType", traceabilityData.BaseType },
                    { "Traceability.Property.BoardId", traceabilityData.BoardID },
                    { "Traceability.Property.DateBegin", traceabilityData.DateBegin },
                    { "Traceability.Property.DateComplete", traceabilityData.DateComplete },
                    { "Traceability.Property.DateCorrelationBegin", traceabilityData.DateCorrelationBegin },
                    { "Traceability.Property.DateCorrelationEnd", traceabilityData.DateCorrelationEnd },
                    { "Traceability.Property.Lane.Name", traceabilityData.Lane },
                    { "Traceability.Property.Line.Name", lineName },
                    { "Traceability.Property.Station.Name", stationName },
                    { "Traceability.Property.MachineId", traceabilityData.MachineID },
                    { "Traceability.Property.SubLane.Name", traceabilityData.SubLane },
                    { "Traceability.Property.Version", traceabilityData.Version },
                };

            return eventPropertiesSimpleData;
        }



        public Dictionary<string, object> LoadTraceabilityComplexData(TraceabilityData traceabilityData, string lineName, string stationName)
        {
            // Copying the simple dictionary keeps the two results apart. This call also refreshes
            // eventPropertiesSimpleData. Every key added below differs from the header keys and is
            // added at most once per call, so Add never meets a duplicate.
            eventPropertiesComplexData = new Dictionary<string, object>(LoadTraceabilitySimpleData(traceabilityData, lineName, stationName));
           
            #region Load ComponentTypes
            // Each collection below is added only when its source array is non-null and non-empty.
            // A missing key in the result therefore means the record had none of that kind.
            if (traceabilityData.ComponentTypes != null && traceabilityData.ComponentTypes.Length > 0)
            {
                ComponentTypes = TraceabilityUtilities.LoadTraceabilityData<ComponentTypeData, ComponentType>(traceabilityData.ComponentTypes);
                eventPropertiesComplexData.Add("Traceability.Property.ComponentTypes", ComponentTypes);
            }
            #endregion

            #region Load Consumptions
            if (traceabilityData.Consumptions != null && traceabilityData.Consumptions.Length > 0)
            {
                Consumptions = TraceabilityUtilities.LoadTraceabilityData<ConsumptionData, Consumption>(traceabilityData.Consumptions);
                eventPropertiesComplexData.Add("Traceability.Property.Consumptions", Consumptions);
            }
            #endregion

            #region Load ErrorCodes
            if (traceabilityData.ErrorCodes != null && traceabilityData.ErrorCodes.ErrorCodesList != null && traceabilityData.ErrorCodes.ErrorCodesList.Length > 0)
            {
                ErrorCodes = TraceabilityUtilities.LoadTraceabilityData<ErrorCodeData, ErrorStruct>(traceabilityData.ErrorCodes.ErrorCodesList);
                eventPropertiesComplexData.Add("Traceability.Property.ErrorCodes", ErrorCodes);
            }

            #region Load ErrorLabel
            // The three error label entries are added on every call, even without error codes: the
            // converted labels joined with CRLF under ErrorLabel, the raw label under ErrorCode
            // and the label array under ErrorLabels.
            string[] errorLabels = TraceabilityUtilities.ConvertToMultipleErrors(traceabilityData.ErrorLabel);
            string errorLabel = string.Join("\r\n", errorLabels);
            eventPropertiesComplexData.Add("Traceability.Property.ErrorLabel", errorLabel);
            eventPropertiesComplexData.Add("Traceability.Property.ErrorCode", traceabilityData.ErrorLabel);
            eventPropertiesComplexData.Add("Traceability.Property.ErrorLabels", errorLabels);
            #endregion
            #endregion

            #region Load Jobs
            if (traceabilityData.Jobs != null && traceabilityData.Jobs.Length > 0)
            {
                Jobs = TraceabilityUtilities.LoadTraceabilityData<JobData, Job>(traceabilityData.Jobs);
                eventPropertiesComplexData.Add("Traceability.Property.Jobs", Jobs);
            }
            #endregion

            #region Load Locations
            if (traceabilityData.Locations != null && traceabilityData.Locations.Length > 0)
            {
                // Locations receive the component type list loaded above so their packaging units
                // can resolve ComponentTypeId.
                Locations = TraceabilityUtilities.LoadTraceabilityData<LocationTraceabilityData, Location, ComponentTypeData>(traceabilityData.Locations, ComponentTypes);
                eventPropertiesComplexData.Add("Traceability.Property.Locations", Locations);
            }
            #endregion

            #region Load PackagingUnits
            // we include the packaging units only if the locations are not loaded
            else if (traceabilityData.PackagingUnits != null && traceabilityData.PackagingUnits.Length > 0)
            {
                // Top-level units resolve their types against the same component type list as the
                // locations.
                PackagingUnits = TraceabilityUtilities.LoadTraceabilityData<PackagingUnitData, PackagingUnit, ComponentTypeData>(traceabilityData.PackagingUnits, ComponentTypes);
                eventPropertiesComplexData.Add("Traceability.Property.PackagingUnits", PackagingUnits);
            }
            #endregion

            #region Load Panels
            if (traceabilityData.Panels != null && traceabilityData.Panels.Length > 0)
            {
                List<PackagingUnitData> tempPackagingUnits = new List<PackagingUnitData>();

                // Packaging units are gathered in order from every position of every location, so
                // panel packagings can find their PackagingRefID among them. When Locations is
                // null or empty the list stays empty, and each PanelData then leaves Packagings
                // null, even if top-level PackagingUnits were loaded.
                if (Locations != null && Locations.Count > 0)
                {
                    foreach (LocationTraceabilityData locationTraceData in Locations)
                    {
                        if (locationTraceData.Positions != null && locationTraceData.Positions.Count > 0)
                        {
                            foreach (PositionData posData in locationTraceData.Positions)
                            {
                                // adding the packagingList
                                if (posData.PackagingUnits != null)
                                {
                                    tempPackagingUnits.AddRange(posData.PackagingUnits);
                                }
                            }
                        }
                    }
                }

                var Panels = TraceabilityUtilities.LoadTraceabilityData<PanelData, Panel, PackagingUnitData>(traceabilityData.Panels, tempPackagingUnits);
                eventPropertiesComplexData.Add("Traceability.Property.Panels", Panels);
            }
            #endregion

            #region Load Printers
            // Printers and lenses both come from PrePlacement but are checked separately, so
            // either can be present without the other.
            if (traceabilityData.PrePlacement != null && traceabilityData.PrePlacement.Printers != null && traceabilityData.PrePlacement.Printers.Length > 0)
            {
                printers = TraceabilityUtilities.LoadTraceabilityData<PrinterTraceabilityData, PrinterData>(traceabilityData.PrePlacement.Printers);
                eventPropertiesComplexData.Add("Traceability.Property.Printers", printers);
            }
            #endregion

            #region Load Lenses
            if (traceabilityData.PrePlacement != null && traceabilityData.PrePlacement.Lenses != null && traceabilityData.PrePlacement.Lenses.Length > 0)
            {
                // Each lens conversion also converts its defect pad, panel result and quality
                // summary arrays.
                Lenses = TraceabilityUtilities.LoadTraceabilityData<ProcessLensTraceabilityData, LensData>(traceabilityData.PrePlacement.Lenses);
                eventPropertiesComplexData.Add("Traceability.Property.Lenses", Lenses);
            }
            #endregion

            // Returns the same dictionary instance now held in eventPropertiesComplexData.
            return eventPropertiesComplexData;
        }
    }
}
