namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    /// <summary>
    ///     PcbCycle structure holding the nozzle setup data per location and pcb cycle
    /// </summary>
    [Serializable]
    public sealed class LocationPcbCycle
    {
        #region constructors and destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="LocationPcbCycle" /> class.
        /// </summary>
        /// <param name="data">The instance data.</param>
        internal LocationPcbCycle(DataObjects.LocationPcbCycle data)
        {
            this.StationName = data.StationName;
            this.LocationNumber = data.LocationNumber;
            this.PCBCycle = data.PCBCycle;
            this.BuildTime = data.BuildTime;
            this.SequenceOrder = data.SequenceOrder;
            // The three enum casts convert the raw numeric values without validation, so an
            // unknown number from the contract becomes an undefined enum value rather than an
            // error.
            this.PCBTransportMode = (PCBTransportMode)data.PcbTransportMode;
            this.HeadCycleCount = data.HeadCycleCount;
            this.BoardElementAssignment = (BoardElementAssignment)data.BoardElementAssignment;
            this.HeadFunctionPrinciple = (HeadFunctionPrinciple)data.HeadFunctionPrinciple;
            // The list is sized to the source count up front; unlike the collections in
            // OptimizationLinks, a null NozzleOnSegments here throws instead of yielding an empty
            // list.
            this.NozzleOnSegments = new List<NozzleOnSegment>(data.NozzleOnSegments.Count);

            // Source order is kept, so index positions match the contract list one to one.
            foreach (DataObjects.NozzleOnSegment nozzleOnSegmente in data.NozzleOnSegments)
            {
                var nozzleOnSegment = new NozzleOnSegment(nozzleOnSegmente);
                this.NozzleOnSegments.Add(nozzleOnSegment);
            }
        }

        #endregion

        #region public properties

        /// <summary>
        ///     Gets the nozzles on segments.
        /// </summary>
        /// <value>The nozzles on segments.</value>
        public List<NozzleOnSegment> NozzleOnSegments
        {
            // Only the reference is read-only; callers can still add or remove entries in the
            // returned list.
            get;
        }

        /// <summary>
        ///     Gets the name of the station.
        /// </summary>
        /// <value>
        ///     The name of the station.
        /// </value>
        public string StationName
        {
            get;
        }

        /// <summary>
        ///     Gets the location number.
        /// </summary>
        /// <value>
        ///     The location number.
        /// </value>
        public int LocationNumber
        {
            get;
        }

        /// <summary>
        ///     Gets the pcb cycle.
        /// </summary>
        public int PCBCycle
        {
            get;
        }

        /// <summary>
        ///     Gets the build time.
        /// </summary>
        /// <value>
        ///     The build time.
        /// </value>
        public int BuildTime
        {
            get;
        }

        /// <summary>
        ///     Gets the sequence order.
        /// </summary>
        public int SequenceOrder
        {
            get;
        }

        /// <summary>
        ///     Gets the pcb transport mode.
        /// </summary>
        public PCBTransportMode PCBTransportMode
        {
            get;
        }

        /// <summary>
        ///     Gets the head function principle.
        /// </summary>
        public HeadFunctionPrinciple HeadFunctionPrinciple
        {
            get;
        }

        /// <summary>
        ///     Gets the board element assignment.
        /// </summary>
        public BoardElementAssignment BoardElementAssignment
        {
            get;
        }

        /// <summary>
        ///     Gets the head cycle count.
        /// </summary>
        public int HeadCycleCount
        {
            get;
        }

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
                sb.AppendFormatSafe("StationName: '{0}', ", this.StationName);
                sb.AppendFormatSafe("LocationNumber: '{0}', ", this.LocationNumber);
                sb.AppendFormatSafe("PCBCycle: '{0}', ", this.PCBCycle);
                sb.AppendFormatSafe("SequenceOrder: '{0}', ", this.SequenceOrder);
                sb.AppendFormatSafe("BuildTime: '{0}', ", this.BuildTime);
                sb.AppendFormatSafe("PCBTransportMode: '{0}', ", this.PCBTransportMode);
                sb.AppendFormatSafe("HeadFunctionPrinciple: '{0}', ", this.HeadFunctionPrinciple);
                sb.AppendFormatSafe("BoardElementAssignment: '{0}', ", this.BoardElementAssignment);
                sb.AppendFormatSafe("HeadCycleCount: '{0}', ", this.HeadCycleCount);
                // Nested nozzle entries are logged through Log, so their own ToString output
                // appears inside this text.
                sb.AppendFormatSafe("NozzleOnSegments: {0}", this.NozzleOnSegments.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }
}
