/*
 * Copies a placement position's Div, Level, Tower and Track values and, when present, its
 * packaging units. ToJson returns the five properties.
 */
using System.Collections.Generic;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
    public class PositionData
    {
        /// <summary>
        /// Position div
        /// </summary>
        public int Div { get; set; }
        public int Level { get; set; }

        /// <summary>
        /// Packaging Units in the Position
        /// </summary>
        public List<PackagingUnitData> PackagingUnits { get; set; }
        public int Tower { get; set; }
        public int Track { get; set; }

        public object ToJson()
        {
            return new
            {
                Div,
                Level,
                PackagingUnits,
                Tower,
                Track
            };
        }

        public PositionData(Position position)
        {
            Div = position.Div;
            Level = position.Level;
            Tower = position.Tower;
            Track = position.Track;

            // Units are converted without any component type list; an absent or empty array leaves
            // PackagingUnits null.
            if (position.PackagingUnits != null && position.PackagingUnits.Length > 0)
            {
                PackagingUnits = TraceabilityUtilities.LoadTraceabilityData<PackagingUnitData, PackagingUnit>(position.PackagingUnits);
            }
        }

        public PositionData(Position position, List<ComponentTypeData> componentTypeDataList)
        {
            Div = position.Div;
            Level = position.Level;
            Tower = position.Tower;
            Track = position.Track;

            // This overload needs both a non-empty unit array and a non-null, non-empty type list.
            // If either is missing, PackagingUnits stays null instead of falling back to the
            // conversion without types, so an empty type list drops the units entirely.
            if (position.PackagingUnits != null && position.PackagingUnits.Length > 0 && componentTypeDataList != null && componentTypeDataList.Count > 0)
            {
                PackagingUnits = TraceabilityUtilities.LoadTraceabilityData<PackagingUnitData, PackagingUnit, ComponentTypeData>(position.PackagingUnits, componentTypeDataList);
            }
        }
    }
}
