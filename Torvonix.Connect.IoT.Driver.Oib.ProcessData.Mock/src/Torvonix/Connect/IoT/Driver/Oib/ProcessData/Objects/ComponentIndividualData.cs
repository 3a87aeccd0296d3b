using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using System;
using System.Collections.Generic;
using System.Linq;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the ComponentIndividual property of a ProcessDataDriverListenerEvent json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class ComponentIndividualData
    {
        /// <summary>
        /// ComponentIndividual Dip
        /// </summary>
        public DipData Dip { get; set; }
        /// <summary>
        /// ComponentIndividual ElectricalMeasurement
        /// </summary>
        public ElectricalMeasurementData ElectricalMeasurement { get; set; }
        /// <summary>
        /// ComponentIndividual HeadSegmentId
        /// </summary>
        public double HeadSegmentId { get; set; }
        /// <summary>
        /// ComponentIndividual Instruction
        /// </summary>
        public int? Instruction { get; set; }
        /// <summary>
        /// ComponentIndividual Measures
        /// </summary>
        public List<MeasuresData> Measures { get; set; }
        /// <summary>
        /// ComponentIndividual Pick
        /// </summary>
        public PickData Pick { get; set; }
        /// <summary>
        /// ComponentIndividual Place
        /// </summary>
        public PlaceData Place { get; set; }

        /// <summary>
        /// Converts ComponentIndividual object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                Dip,
                ElectricalMeasurement,
                HeadSegmentId,
                Pick,
                Place,
                Measures

            };
        /// <summary>
        /// Parameterized constructor for ComponentIndividual class 
        /// </summary>
        /// <param name="componentIndividual">ComponentIndividual Object for Driver Instance</param>
        public ComponentIndividualData(ComponentIndividual componentIndividual)
        {
            
             
            // Dip, ElectricalMeasurement, Pick and Place are optional: a null child stays null
            // here instead of throwing inside the child constructor. The null-conditional on
            // componentIndividual only guards these four.
            Dip = componentIndividual?.Dip == null ? null : new DipData(componentIndividual?.Dip);
            ElectricalMeasurement = componentIndividual?.ElectricalMeasurement == null ? null : new ElectricalMeasurementData(componentIndividual?.ElectricalMeasurement);
            // This line and the Measures copy dereference componentIndividual directly, so a null
            // source still throws here despite the ?. checks above.
            HeadSegmentId = componentIndividual.HeadSegmentId;

            Pick = componentIndividual?.Pick == null ? null : new PickData(componentIndividual?.Pick);

            Place = componentIndividual?.Place == null ? null : new PlaceData(componentIndividual?.Place);

            // Measures must be non-null on the source; an empty source yields an empty list, never
            // null, so consumers can iterate without a check.
            var listMeasuresData = new List<MeasuresData>();
            // Each source Measure is wrapped one-to-one and in source order; duplicates are kept.
            componentIndividual.Measures.ToList().ForEach(measures => listMeasuresData.Add(new MeasuresData(measures)));
            Measures = listMeasuresData;
                               
        }
    }
}
