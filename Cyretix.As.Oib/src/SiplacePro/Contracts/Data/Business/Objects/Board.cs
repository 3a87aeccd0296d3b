using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.BaseLib.Serialization.DataContractSurrogates;
using Cyretix.As.Oib.Common.BaseLib.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Circuit board with top and bottom side descriptions, outer dimensions and traceability
    /// flags.
    /// </summary>
    [DataContract(Name = "Board", Namespace = "http://www.placement-data.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Board : NamedObjectBase
    {
        /// <summary>
        /// Gets or sets the board description for the top side.
        /// </summary>
        /// <value>
        /// The top side.
        /// </value>
        [DataMember]
        public BoardSide TopSide { get; set; }

        /// <summary>
        /// Gets or sets the board description for the bottom side.
        /// </summary>
        /// <value>
        /// The bottom side.
        /// </value>
        [DataMember]
        public BoardSide BottomSide { get; set; }

        /// <summary>
        /// Length, Width and Height are unit-free doubles and are not range-checked here.
        /// </summary>
        [DataMember]
        public double Length { get; set; }

        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public double Height { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [work holding device].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [work holding device]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsWorkHoldingDevice { get; set; }

        /// <summary>
        /// Gets or sets the comments.
        /// </summary>
        /// <value>
        /// The comments.
        /// </value>
        [DataMember]
        public Dictionary<int, string> Comments { get; set; }

        /// <summary>
        /// Gets or sets if the Panel Offset for Inkspots should be used.
        /// When false the panelbased inkspot positions are directly mapped on the board.
        /// </summary>
        [DataMember]
        public bool UsePanelOffsetForInkspots { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether traceability information must be entered
        /// or updated for this board.
        /// </summary>
        [DataMember]
        public bool RequiresTraceInformation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether stored component traceability
        /// information is read by machine(s) with STMm(e) for this board.
        /// </summary>
        [DataMember]
        public bool RequiresPCBBarcodeForTraceability { get; set; }

        /// <summary>
        /// Gets or sets the additional description information.
        /// </summary>
        /// <value>
        /// The additional description information.
        /// </value>
        [DataMember(Order = 8)]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>
        /// Definition of allowed high speed placements with one fiducial point for measurement from the 
        /// left and one for measurement from the right.
        /// When a board is defined as a work holding device, a minimum of one and maximum of two 
        /// fiducial points are allowed in a single rectangle. Therefore, this parameter cannot be specified.
        /// </summary>
        [DataMember(Order = 9)]
        public bool AllowReducedFiducialMeasurementSteps { get; set; }

        /// <summary>
        /// Die Anzahl der benötigten Fiducials (Unterstützung der Anreicherung)
        /// wird nach der Anreicherung dokumentiert. 
        /// </summary>
        [DataMember(Order = 14)]
        [Obsolete]
        public EnforcedFiducialCount EnforcedFiducialCount { get; set; }

        /// <summary>
        /// External information relevant to say more about external sources stored apart from OIB
        /// </summary>
        [DataMember(Order = 14)]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// Integer form of the obsolete EnforcedFiducialCount; only this form is logged.
        /// </summary>
        [DataMember(Order = 16)]
        public int EnforcedFiducialCount_Int { get; set; }

        /// <summary>
        /// Additional description information.
        /// </summary>
        /// <value>
        /// The additional description information.
        /// </value>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<Int64, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// Serialised at Order 26 together with Comments_CR_Long, after all lower-ordered members.
        /// </summary>
        [DataMember(Order = 26)]
        public bool UsePlacementsAsFiducials { get; set; }

        /// <summary>
        /// The plain Comments, Comments_CR, AllowReducedFiducialMeasurementSteps and
        /// UsePlacementsAsFiducials are not logged; a null dictionary or link list ends logging
        /// early.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("TopSide: {0}, ", TopSide);
                sb.AppendFormatSafe("BottomSide: {0}, ", BottomSide);
                sb.AppendFormatSafe("Length: {0}, ", Length);
                sb.AppendFormatSafe("Width: {0}, ", Width);
                sb.AppendFormatSafe("Height: {0}, ", Height);
                sb.AppendFormatSafe("IsWorkHoldingDevice: {0}, ", IsWorkHoldingDevice);
                sb.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("UsePanelOffsetForInkspots: {0}, ", UsePanelOffsetForInkspots);
                sb.AppendFormatSafe("RequiresTraceInformation: {0}, ", RequiresTraceInformation);
                sb.AppendFormatSafe("RequiresPCBBarcodeForTraceability: {0}, ", RequiresPCBBarcodeForTraceability);

                sb.AppendFormatSafe("EnforcedFiducialCount_Int: {0}, ", EnforcedFiducialCount_Int);
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
