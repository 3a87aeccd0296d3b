/*
 * Defines the serializable job-data tree used in the optimizer's data namespace. A recipe points
 * to a setup, the setup to a line, and the line lists stations. Each station lists placement
 * areas, each area lists heads, and each head lists its step figures. Every class is a data
 * contract whose tagged properties go on the wire. Every class overrides ToString to build a
 * comma-separated "Name: value" line for logging, handing nested lists to the Log extension and
 * nested objects to AppendFormatSafe. Constructors create empty lists, so an object built in code
 * can be filled without null checks.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
    /// <summary>
    /// One head within a placement area: its type text, an integer location and the list of step
    /// figures recorded for it.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class JobDataHead
    {
        /// <summary>
        /// constructor
        /// </summary>
        public JobDataHead()
        {
            // DataContractSerializer does not run constructors while deserializing, so this empty
            // list exists only for objects built in code; on received data the list is whatever
            // the message carried.
            HeadSteps = new List<JobDataHeadSteps>();
        }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public int Location { get; set; }

        [DataMember]
        public List<JobDataHeadSteps> HeadSteps { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // All appends share one try block: if any of them throws, the catch discards the
            // exception and the text built up to that point is returned, so formatting for a log
            // never throws.
            try
            {
                sb.AppendFormatSafe("Type: {0}, ", Type);
                sb.AppendFormatSafe("Location: {0}, ", Location);
                sb.AppendFormatSafe("HeadSteps: {0}", HeadSteps.Log());
            }
            catch
            {
                /* eat exceptions in case of invalid itens in object*/
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Plain integer figures for one head; all seven are value types, so none can be null and a
    /// member that was not sent arrives as 0.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class JobDataHeadSteps
    {
        [DataMember]
        public int CycleTime { get; set; }

        [DataMember]
        public int PCBCycle { get; set; }

        [DataMember]
        public int PlacementCount { get; set; }

        [DataMember]
        public int CycleCount { get; set; }

        [DataMember]
        public int HeadCycleTime { get; set; }

        [DataMember]
        public int Performance { get; set; }

        [DataMember]
        public int VirtualUnproductiveTime { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("CycleTime: {0}, ", CycleTime);
                sb.AppendFormatSafe("PCBCycle: {0}, ", PCBCycle);
                sb.AppendFormatSafe("PlacementCount: {0}, ", PlacementCount);
                sb.AppendFormatSafe("CycleCount: {0}, ", CycleCount);
                sb.AppendFormatSafe("HeadCycleTime: {0}, ", HeadCycleTime);
                sb.AppendFormatSafe("Performance: {0}, ", Performance);
                sb.AppendFormatSafe("VirtualUnproductiveTime: {0}", VirtualUnproductiveTime);
            }
            catch
            {
                /* eat exceptions in case of invalid itens in object*/
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// A named line and its stations; this is the object that JobDataSetup.Line points to.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class JobDataLine
    {
        /// <summary>
        /// constructor
        /// </summary>
        public JobDataLine()
        {
            Stations = new List<JobDataStation>();
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<JobDataStation> Stations { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Name: {0}, ", Name);
                sb.AppendFormatSafe("Stations: {0}", Stations.Log());
            }
            catch
            {
                /* eat exceptions in case of invalid itens in object*/
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// A numbered placement area holding its heads and its own cycle time, alongside the per-head
    /// figures.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class JobDataPlacementArea
    {
        /// <summary>
        /// constructor
        /// </summary>
        public JobDataPlacementArea()
        {
            Heads = new List<JobDataHead>();
        }

        [DataMember]
        public int Number { get; set; }

        [DataMember]
        public List<JobDataHead> Heads { get; set; }

        [DataMember]
        public int CycleTime { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Number: {0}, ", Number);
                sb.AppendFormatSafe("CycleTime: {0}, ", CycleTime);
                sb.AppendFormatSafe("Heads: {0}", Heads.Log());
            }
            catch
            {
                /* eat exceptions in case of invalid itens in object*/
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Top of the tree: a recipe names its setup and carries overall figures such as utilization,
    /// production time and placement rate.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class JobDataRecipe
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public double Utilization { get; set; }

        [DataMember]
        public int ProductionTime { get; set; }

        [DataMember]
        public int PlacementRate { get; set; }

        /// <summary>
        /// Order = 1 moves CycleTime behind every member without an explicit order, and those are
        /// written alphabetically first: Name, PlacementRate, ProductionTime, Setup, Utilization,
        /// then CycleTime. Changing or removing the Order changes the element sequence that
        /// receivers expect.
        /// </summary>
        [DataMember(Order = 1)]
        public int CycleTime { get; set; }

        [DataMember]
        public JobDataSetup Setup { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Name: {0}, ", Name);
                sb.AppendFormatSafe("CycleTime: {0}, ", CycleTime);
                sb.AppendFormatSafe("Utilization: {0}, ", Utilization);
                sb.AppendFormatSafe("ProductionTime: {0}, ", ProductionTime);
                sb.AppendFormatSafe("PlacementRate: {0}, ", PlacementRate);
                // Setup is passed as an object, not flattened, so its fields reach the text only
                // through how AppendFormatSafe formats it; a null Setup reaches the helper as
                // null.
                sb.AppendFormatSafe("Setup: {0}", Setup);
            }
            catch
            {
                /* eat exceptions in case of invalid itens in object*/
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Links a named setup to the line it runs on.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class JobDataSetup
    {
        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public JobDataLine Line { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Name: {0}, ", Name);
                sb.AppendFormatSafe("Line: {0}, ", Line);
            }
            catch
            {
                /* eat exceptions in case of invalid itens in object*/
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// A station with a name, a type string and its placement areas.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class JobDataStation
    {
        /// <summary>
        /// constructor
        /// </summary>
        public JobDataStation()
        {
            PlacementAreas = new List<JobDataPlacementArea>();
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string StationType { get; set; }

        [DataMember]
        public List<JobDataPlacementArea> PlacementAreas { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Name: {0}, ", Name);
                sb.AppendFormatSafe("StationType: {0}, ", StationType);
                sb.AppendFormatSafe("PlacementAreas: {0}", PlacementAreas.Log());
            }
            catch
            {
                /* eat exceptions in case of invalid itens in object*/
            }
            return sb.ToString();
        }
    }
}
