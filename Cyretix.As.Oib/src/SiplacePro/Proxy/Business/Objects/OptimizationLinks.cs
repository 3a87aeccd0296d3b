namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using SPData = Cyretix.As.Oib.SiplacePro.Contracts.Data;

    /// <summary>
    ///     Implements the Optimization Links Object, containing the loaded optimization result.
    /// </summary>
    [Serializable]
    public sealed class OptimizationLinks
    {
        #region constructors and destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="OptimizationLinks" /> class.
        /// </summary>
        /// <remarks>
        ///     Don't use the standard constructor
        /// </remarks>
        internal OptimizationLinks()
        {
        }

        #endregion

        #region public properties

        /// <summary>
        ///     Gets the optimization result tasks for all stations that are given in the setup.
        ///     Contains the workorder times (cycle times) in seconds for all stations and modules.
        /// </summary>
        /// <value>
        ///     The optimization reuslt tasks for all stations that are given in the setup.
        /// </value>
        public List<OptimizationResultDataPerStation> OptimizationResultDataPerStations { get; } =
            new List<OptimizationResultDataPerStation>();

        /// <summary>
        ///     Gets the panel links.
        /// </summary>
        /// <value>The panel links.</value>
        [Model(false)]
        [Documentation("Optimizer PanelLinks data.")]
        public List<PanelLink> PanelLinks { get; private set; } = new List<PanelLink>();

        /// <summary>
        ///     Gets the placement links.
        /// </summary>
        /// <value>The placement links.</value>
        [Model(false)]
        [Documentation("Optimizer PlacementLinks data.")]
        public List<PlacementLink> PlacementLinks { get; private set; } = new List<PlacementLink>();

        /// <summary>
        ///     Gets the fiducial links
        /// </summary>
        [Model(false)]
        [Documentation("Optimizer FiducialLink data.")]
        public List<FiducialLink> FiducialLinks { get; private set; } = new List<FiducialLink>();

        /// <summary>
        ///     Gets the pickup links
        /// </summary>
        [Model(false)]
        [Documentation("Optimizer PickupLink data.")]
        public List<PickupLink> PickupLinks { get; private set; } = new List<PickupLink>();

        /// <summary>
        ///     Gets the pcb cycles.
        /// </summary>
        /// <value>
        ///     The PCB cycles.
        /// </value>
        [Model(false)]
        [Documentation("LocationPcbCycle data. Contains Nozzle Setup data per location and pcb cycle")]
        public List<LocationPcbCycle> LocationPcbCycles { get; private set; } = new List<LocationPcbCycle>();

        /// <summary>
        ///     Determines whether this object has changed relevant data
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance needs reoptimization; otherwise, <c>false</c>.
        /// </value>
        public bool NeedsReoptimization { get; private set; }

        /// <summary>
        ///     Gets a value indicating whether this instance has up to date optimization results.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance has up to date optimization results; otherwise, <c>false</c>.
        /// </value>
        public bool HasUpToDateOptimizationResults { get; private set; }

        #endregion

        #region methods

        /// <summary>
        ///     Loads the optimization data from the given data object.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parentRecipe">The parent recipe.</param>
        internal void LoadData(SPData.Business.Objects.OptimizationLinks data, Recipe parentRecipe)
        {
            // The session and parent recipe are shared by every link built below, so all links
            // resolve against the same recipe session; a null parentRecipe throws here before any
            // state is changed.
            Session session = parentRecipe.SessionInstance;
            // The flags are set before the lists are rebuilt, so if a later step throws, the flags
            // already reflect the new data while some lists still hold the old or partial content.
            this.NeedsReoptimization = data.NeedsReoptimization;
            this.HasUpToDateOptimizationResults = data.HasUpToDateOptimizationResults;

            // Each link list is replaced by a new instance rather than cleared, so a reference a
            // caller obtained earlier keeps the old content; a null source list leaves the new
            // list empty.
            this.PanelLinks = new List<PanelLink>();
            if (data.PanelLinks != null)
            {
                foreach (SPData.Business.Objects.PanelLink panelLink in data.PanelLinks)
                {
                    var rPanelLink = new PanelLink(session, panelLink, AssociationId.Recipe_m_spPanelLinks, parentRecipe);
                    this.PanelLinks.Add(rPanelLink);
                }
            }

            this.PlacementLinks = new List<PlacementLink>();
            if (data.PlacementLinks != null)
            {
                foreach (SPData.Business.Objects.PlacementLink placementLink in data.PlacementLinks)
                {
                    var rPlacementLink = new PlacementLink(
                        session,
                        placementLink,
                        AssociationId.Recipe_m_spPlacementLinks,
                        parentRecipe);
                    this.PlacementLinks.Add(rPlacementLink);
                }
            }

            this.FiducialLinks = new List<FiducialLink>();
            if (data.FiducialLinks != null)
            {
                foreach (SPData.Business.Objects.FiducialLink fiducialLink in data.FiducialLinks)
                {
                    var rFiducialLinks = new FiducialLink(
                        session,
                        fiducialLink,
                        AssociationId.Recipe_m_spFiducialLinks,
                        parentRecipe);
                    this.FiducialLinks.Add(rFiducialLinks);
                }
            }

            this.PickupLinks = new List<PickupLink>();
            if (data.PickupLinks != null)
            {
                foreach (SPData.Business.Objects.PickupLink pickupLink in data.PickupLinks)
                {
                    // Pickup links take no parent recipe, unlike panel, placement and fiducial
                    // links.
                    var rPickupLink = new PickupLink(session, pickupLink, AssociationId.Recipe_m_spPickupLinks);
                    this.PickupLinks.Add(rPickupLink);
                }
            }

            this.LocationPcbCycles = new List<LocationPcbCycle>();
            if (data.LocationPcbCycles != null)
            {
                foreach (SPData.Business.Objects.LocationPcbCycle pcbCycle in data.LocationPcbCycles)
                {
                    var pbc = new LocationPcbCycle(pcbCycle);
                    this.LocationPcbCycles.Add(pbc);
                }
            }

            // This list is not replaced but cleared and refilled, so a reference a caller obtained
            // earlier sees the new station results.
            this.OptimizationResultDataPerStations.Clear();
            if (data.OptimizationResultDataPerStations != null)
            {
                foreach (
                    SPData.Business.Objects.OptimizationResultDataPerStation optimizationResultDataPerStation in
                        data.OptimizationResultDataPerStations)
                {
                    this.OptimizationResultDataPerStations.Add(
                        new OptimizationResultDataPerStation(optimizationResultDataPerStation, session));
                }
            }
        }

        /// <inheritdoc cref="Object.ToString" />
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Most lines end with a line break, but the LocationPcbCycles line does not, so
                // HasUpToDateOptimizationResults follows it on the same line.
                sb.AppendFormatSafeLine("NeedsReoptimization: {0}, ", this.NeedsReoptimization);
                // Only counts are logged for the four link lists, while pcb cycles and station
                // results are logged in full.
                sb.AppendFormatSafeLine("PanelLinks: {0}, ", this.PanelLinks.LogCount());
                sb.AppendFormatSafeLine("PlacementLinks: {0}, ", this.PlacementLinks.LogCount());
                sb.AppendFormatSafeLine("FiducialLinks: {0}, ", this.FiducialLinks.LogCount());
                sb.AppendFormatSafeLine("PickupLinks: {0}, ", this.PickupLinks.LogCount());
                sb.AppendFormatSafe("LocationPcbCycles: {0}, ", this.LocationPcbCycles.Log());
                sb.AppendFormatSafeLine("HasUpToDateOptimizationResults: {0}, ", this.HasUpToDateOptimizationResults);
                sb.AppendFormatSafe("OptimizationResultDataPerStations: {0}", this.OptimizationResultDataPerStations.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    ///     Class OptimizationResultDataPerStation.
    /// </summary>
    public class OptimizationResultDataPerStation
    {
        #region constructors and destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="OptimizationResultDataPerStation" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="session">The session.</param>
        internal OptimizationResultDataPerStation(SPData.Business.Objects.OptimizationResultDataPerStation data, Session session)
        {
            // A null OptimizationResultDataPerModule in the data throws here, unlike the null
            // checks in OptimizationLinks.LoadData.
            this.StationFullPath = data.StationFullPath;
            this.CycleTimeSeconds = data.CycleTimeSeconds;
            this.Placements = data.Placements;
            this.HeadCycles = data.HeadCycles;
            this.ComponentsPerSecond = data.ComponentsPerSecond;
            this.ReducedPlacements = data.ReducedPlacements;
            // Module entries are appended to the list initialized by the property, so the order
            // matches the contract data.
            foreach (var perModule in data.OptimizationResultDataPerModule)
            {
                this.OptimizationResultDataPerModule.Add(new OptimizationResultDataPerModule(perModule, session));
            }
        }

        #endregion

        #region public properties

        /// <summary>
        ///     Gets the station full path
        /// </summary>
        public string StationFullPath { get; }

        /// <summary>
        ///     Gets the cycle time.
        /// </summary>
        /// <value>The cycle time.</value>
        public double CycleTimeSeconds { get; }

        /// <summary>
        ///     Gets the placements.
        /// </summary>
        /// <value>The placements.</value>
        public int Placements { get; }

        /// <summary>
        ///     Gets the head cycles.
        /// </summary>
        /// <value>The head cycles.</value>
        public int HeadCycles { get; }

        /// <summary>
        ///     Gets the components per second metric.
        /// </summary>
        /// <value>The components per second metric.</value>
        public int ComponentsPerSecond { get; }

        /// <summary>
        ///     Gets the reduced placements.
        /// </summary>
        /// <value>The reduced placements.</value>
        public int ReducedPlacements { get; }

        /// <summary>
        ///     Gets the optimization result per module.
        /// </summary>
        public List<OptimizationResultDataPerModule> OptimizationResultDataPerModule { get; set; } =
            new List<OptimizationResultDataPerModule>();

        #endregion

        #region methods

        /// <summary>
        ///     Gets the string representation of this object
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("StationFullPath: {0}, ", this.StationFullPath);
                sb.AppendFormatSafe("CycleTimeSeconds: {0}, ", this.CycleTimeSeconds);
                sb.AppendFormatSafe("Placements: {0}, ", this.Placements);
                sb.AppendFormatSafe("HeadCycles: {0}, ", this.HeadCycles);
                sb.AppendFormatSafe("ComponentsPerSecond: {0}, ", this.ComponentsPerSecond);
                sb.AppendFormatSafe("ReducedPlacements: {0}, ", this.ReducedPlacements);
                // The module list is written in full through Log, so one station's text contains
                // every module's text.
                sb.AppendFormatSafe("OptimizationResultDataPerModule: {0}, ", this.OptimizationResultDataPerModule.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    ///     Class OptimizationResultDataPerModule.
    /// </summary>
    public class OptimizationResultDataPerModule
    {
        #region constructors and destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="OptimizationResultDataPerModule" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="session">The session.</param>
        internal OptimizationResultDataPerModule(
            SPData.Business.Objects.OptimizationResultDataPerModule data,
            Session session)
        {
            this.ModuleName = data.ModuleName;
            this.Location = data.Location;
            // The head is resolved through the session; if the lookup result is not an
            // AttachableHeadType, the as-cast yields null rather than throwing.
            this.HeadType = session.GetObject(data.Head) as AttachableHeadType;
            this.BuildTimeSeconds = data.BuildTimeSeconds;
            this.CycleTimeSeconds = data.CycleTimeSeconds;
            this.Placements = data.Placements;
            this.HeadCycles = data.HeadCycles;
            this.ComponentsPerSecond = data.ComponentsPerSecond;
            this.ReducedPlacements = data.ReducedPlacements;
        }

        #endregion

        #region public properties

        /// <summary>
        ///     Gets the name of the module.
        /// </summary>
        /// <value>The name of the module.</value>
        public string ModuleName { get; }

        /// <summary>
        ///     Gets the location the optimization data is given for.
        /// </summary>
        /// <value>The location.</value>
        public int Location { get; }

        /// <summary>
        ///     Gets the type of head, the optimization is done with
        /// </summary>
        /// <value>The type of the head.</value>
        public AttachableHeadType HeadType { get; }

        /// <summary>
        ///     Gets the build time.
        /// </summary>
        /// <value>The build time.</value>
        public double BuildTimeSeconds { get; }

        /// <summary>
        ///     Gets the cycle time.
        /// </summary>
        /// <value>The cycle time.</value>
        public double CycleTimeSeconds { get; }

        /// <summary>
        ///     Gets the placements.
        /// </summary>
        /// <value>The placements.</value>
        public int Placements { get; }

        /// <summary>
        ///     Gets the head cycles.
        /// </summary>
        /// <value>The head cycles.</value>
        public int HeadCycles { get; }

        /// <summary>
        ///     Gets the components per second metric.
        /// </summary>
        /// <value>The components per second metric.</value>
        public int ComponentsPerSecond { get; }

        /// <summary>
        ///     Gets the reduced placements.
        /// </summary>
        /// <value>The reduced placements.</value>
        public int ReducedPlacements { get; }

        #endregion

        #region methods

        /// <summary>
        ///     Gets the string representation of this object
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ModuleName: {0}, ", this.ModuleName);
                sb.AppendFormatSafe("Location: {0}, ", this.Location);
                // HeadType is formatted through its own text form and may be null when the session
                // lookup did not give an AttachableHeadType.
                sb.AppendFormatSafe("HeadType: {0}, ", this.HeadType);
                // Cycle time is written before build time here, the reverse of the property order.
                sb.AppendFormatSafe("CycleTimeSeconds: {0}, ", this.CycleTimeSeconds);
                sb.AppendFormatSafe("BuildTimeSeconds: {0}, ", this.BuildTimeSeconds);
                sb.AppendFormatSafe("Placements: {0}, ", this.Placements);
                sb.AppendFormatSafe("HeadCycles: {0}, ", this.HeadCycles);
                sb.AppendFormatSafe("ComponentsPerSecond: {0}, ", this.ComponentsPerSecond);
                sb.AppendFormatSafe("ReducedPlacements: {0}, ", this.ReducedPlacements);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }
}
