using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "GridBoard", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]   
    public partial class GridBoard : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {
        /// <summary>
        /// Board dimensions are kept as three independent doubles with no range checks.
        /// </summary>
        [DataMember]
        public double Length { get; set; }

        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public double Height { get; set; }

        [DataMember]
        public bool RequiresTraceInformation { get; set; }

        [DataMember]
        public bool RequiresPCBBarcodeForTraceability { get; set; }

        [DataMember]
        public Color Color { get; set; }

        [DataMember]
        public bool Transparent { get; set; }

        /// <summary>
        /// Orientation as a raw integer code.
        /// </summary>
        [DataMember]
        public int DefaultBoardOrientation_Int { get; set; }

        /// <summary>
        /// Logged through its own ToString rather than Log(), unlike HeightMeasurementPoints, which
        /// has the same type.
        /// </summary>
        [DataMember]
        public FiducialList Fiducials { get; set; }

        /// <summary>
        /// Both maps are keyed by string; the dictionary rejects duplicate keys, so names must be
        /// unique within each map.
        /// </summary>
        [DataMember]
        public Dictionary<String, GridPanelType> GridPanelTypes { get; set; }

        /// <summary>
        /// Stored apart from the Transparent flag; no link between the two is enforced here.
        /// </summary>
        [DataMember]
        public int TransparencyLevel { get; set; }

        [DataMember]
        public Dictionary<String, GridPanel> GridPanels { get; set; }

        [DataMember]
        public int CorrectionMethod_Int { get; set; }

        /// <summary>
        /// Obsolete int-keyed comment map kept so older contract versions still deserialize; it is
        /// not logged.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, String>> Comments_CR { get; set; }

        /// <summary>
        /// Zero point offsets, X and Y.
        /// </summary>
        [DataMember]
        public double OffsetZeroPointX { get; set; }

        [DataMember]
        public double OffsetZeroPointY { get; set; }

        /// <summary>
        /// This member is available starting from API 6.1.
        /// </summary>
        [DataMember]
        public int EnforcedFiducialCount_Int { get; set; }

        /// <summary>
        /// This member is available starting from API 6.2.
        /// </summary>
        [DataMember]
        public bool UseExtendedFiducialSet { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember]
        public int BoardWeightClass_Int { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember]
        public int FiducialMeasurementExpirationTime { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 23)]
        public FiducialList HeightMeasurementPoints { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 23)]
        public bool EnforceMeasureOfHeightMeasurementPoints { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 23)]
        public List<VacuumToolSettings> VacuumToolList { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 24)]
        public int DualGantryAlignmentPositionCorrectionMode_Int { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, String>> Comments_CR_Long { get; set; }

        /// <summary>
        /// Available from API 6.30
        /// </summary>
        [DataMember(Order = 26)]
        public bool UsePlacementsAsFiducials { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 26)]
        [Obsolete("Please use the new BarcodeFiducial_Long property instead.")]
        public int BarcodeFiducial { get { return (int) BarcodeFiducial_Long; } set { BarcodeFiducial_Long = value; } }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 26)]
        public long BarcodeFiducial_Long { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 27)]
        public bool UseCustomWarpage { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 27)]
        public double WarpageMaximum { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 28)]
        public bool UseCustomVacuumToolingDelayTime { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 28)]
        public int CustomVacuumToolingDelayTime { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30
        /// </summary>
        [DataMember(Order = 31)]
        public int ConveyorSupportToolMode { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30
        /// </summary>
        [DataMember(Order = 31)]
        public long ConveyorSupportTool_Long { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 31)]
        public List<BoardHole> BoardHoles { get; set; }

        /// <summary>
        /// Logs the data members, except the obsolete int views and the old comment map.
        /// </summary>
        public override string ToString()
        {
            // Each Log() call on a collection can throw; the catch then cuts the text at that
            // point, so the later fields do not appear.
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("{0}, ", base.ToString());
                log.AppendFormatSafe("Length: {0}, ", Length);
                log.AppendFormatSafe("Width: {0}, ", Width);
                log.AppendFormatSafe("Height: {0}, ", Height);
                log.AppendFormatSafe("RequiresTraceInformation: {0}, ", RequiresTraceInformation);
                log.AppendFormatSafe("RequiresPCBBarcodeForTraceability: {0}, ", RequiresPCBBarcodeForTraceability);
                log.AppendFormatSafe("Color: {0}, ", Color);
                log.AppendFormatSafe("Transparent: {0}, ", Transparent);
                log.AppendFormatSafe("DefaultBoardOrientation_Int: {0}, ", DefaultBoardOrientation_Int);
                log.AppendFormatSafe("Fiducials: {0}, ", Fiducials);
                log.AppendFormatSafe("GridPanelTypes: {0}, ", GridPanelTypes.Log());
                log.AppendFormatSafe("TransparencyLevel: {0}, ", TransparencyLevel);
                log.AppendFormatSafe("GridPanels: {0}, ", GridPanels.Log());
                log.AppendFormatSafe("CorrectionMethod_Int: {0}, ", CorrectionMethod_Int);
                log.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                log.AppendFormatSafe("OffsetZeroPointX: {0}, ", OffsetZeroPointX);
                log.AppendFormatSafe("OffsetZeroPointY: {0}, ", OffsetZeroPointY);
                log.AppendFormatSafe("EnforcedFiducialCount_Int: {0}, ", EnforcedFiducialCount_Int);
                log.AppendFormatSafe("UseExtendedFiducialSet: {0}, ", UseExtendedFiducialSet);
                log.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
                log.AppendFormatSafe("BoardWeightClass_Int: {0}, ", BoardWeightClass_Int);
                log.AppendFormatSafe("FiducialMeasurementExpirationTime: {0}, ", FiducialMeasurementExpirationTime);
                log.AppendFormatSafe("EnforceMeasureOfHeightMeasurementPoints: {0}, ", EnforceMeasureOfHeightMeasurementPoints);
                log.AppendFormatSafe("HeightMeasurementPoints: {0}, ", HeightMeasurementPoints.Log());
                log.AppendFormatSafe("VacuumToolList: {0}, ", VacuumToolList.Log());
                log.AppendFormatSafe("DualGantryAlignmentPositionCorrectionMode_Int: {0}, ", DualGantryAlignmentPositionCorrectionMode_Int);
                log.AppendFormatSafe("UsePlacementsAsFiducials: {0}, ", UsePlacementsAsFiducials);
                log.AppendFormatSafe("BarcodeFiducial_Long: {0}, ", BarcodeFiducial_Long);
                log.AppendFormatSafe("UseCustomWarpage: {0}, ", UseCustomWarpage);
                log.AppendFormatSafe("WarpageMaximum: {0}, ", WarpageMaximum);
                log.AppendFormatSafe("UseCustomVacuumToolingDelayTime: {0}, ", UseCustomVacuumToolingDelayTime);
                log.AppendFormatSafe("CustomVacuumToolingDelayTime: {0}, ", CustomVacuumToolingDelayTime);
                log.AppendFormatSafe("ConveyorSupportToolMode: {0}, ", ConveyorSupportToolMode);
                log.AppendFormatSafe("ConveyorSupportTool_Long: {0}, ", ConveyorSupportTool_Long);
                log.AppendFormatSafe("BoardHoles: {0}, ", BoardHoles.Log());
            }
            catch { }
            return log.ToString();
        }
    }
}
