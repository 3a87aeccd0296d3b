using System;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Contracts.Data.Architecture.BaseClasses;
    using Contracts.Data.Business.Types;
    using System.Runtime.Serialization;

    /// <summary>
    /// Feeder settings.
    /// </summary>
    [DataContract(Name = "FeederOffset", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FeederOffset : NonServerObjectBase
    {
        /// <summary>
        /// Pack X tolerance.
        /// </summary>
        [DataMember]
        public double PackXTolerance { get; set; }

        /// <summary>
        /// Pack Y tolerance.
        /// </summary>
        [DataMember]
        public double PackYTolerance { get; set; }

        /// <summary>
        /// Pack angle tolerance.
        /// </summary>
        [DataMember]
        public double PackAngleTolerance { get; set; }

        /// <summary>
        /// Gets or sets X component location.
        /// </summary>
        [DataMember]
        public double ComponentLocationX { get; set; }

        /// <summary>
        /// Gets or sets Y component location.
        /// </summary>
        [DataMember]
        public double ComponentLocationY { get; set; }

        /// <summary>
        /// Gets or sets Z component location.
        /// </summary>
        [DataMember]
        public double ComponentLocationZ { get; set; }

        /// <summary>
        /// Gets or sets angle.
        /// </summary>
        [DataMember]
        public double Angle { get; set; }

        /// <summary>
        /// Gets or sets wait time.
        /// </summary>
        [DataMember]           
        public int WaitTime { get; set; }

        /// <summary>
        /// Count of components that will be discarded on the component cut-off feeder to the left of the feeder.
        /// </summary>
        [DataMember]
        public int ComponentCutOffCount { get; set; }

        /// <summary>
        /// Offset of the fiducial in X to the feeder reference point in mm.
        /// </summary>
        [DataMember]
        public double OffsetFiducialX { get; set; }

        /// <summary>
        /// Offset of the fiducial in Y to the feeder reference point in mm.
        /// </summary>
        [DataMember]
        public double OffsetFiducialY { get; set; }

        /// <summary>
        /// Type of the fiducial.
        /// HOLE
        /// TOP_RIGHT
        /// IN_VAR_HOLE
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new FiducialType_Long property instead.")]
        public int FiducialType { get { return (int)FiducialType_Long; } set { FiducialType_Long = value; } }

        /// <summary>
        /// Type of the fiducial.
        /// HOLE
        /// TOP_RIGHT
        /// IN_VAR_HOLE
        /// </summary>
        [DataMember(Order = 26)]
        public long FiducialType_Long { get; set; }

        /// <summary>
        /// Component changing time for Jedec Trays (different types of components on one feeder).
        /// </summary>
        [DataMember]
        public int ComponentChangingTime { get; set; }

        /// <summary>
        /// Offset of the barcode reader unit to the feeder reference point in X in mm (default is 0mm).
        /// </summary>
        [DataMember(Order = 19)]
        public double OffsetBarcodeFiducialX { get; set; }

        /// <summary>
        /// Offset of the barcode reader unit to the feeder reference point in Y in mm (default is 0mm).
        /// </summary>
        [DataMember(Order = 19)]
        public double OffsetBarcodeFiducialY { get; set; }

        /// <summary>
        /// Type of the barcode reading.
        /// NoBarcode
        /// HorizontalBarcode
        /// VerticalBarcode
        /// </summary>
        [DataMember(Order = 19)]
        [Obsolete("Please use the new BarcodeFiducialType_Long property instead.")]
        public int BarcodeFiducialType { get { return (int)BarcodeFiducialType_Long; } set { BarcodeFiducialType_Long = value; } }

        /// <summary>
        /// Type of the barcode reading.
        /// NoBarcode
        /// HorizontalBarcode
        /// VerticalBarcode
        /// </summary>
        [DataMember(Order = 26)]
        public long BarcodeFiducialType_Long { get; set; }

        /// <summary>
        /// Bulk feeder X parameter index
        /// </summary>
        [DataMember(Order = 20)]
        public int BulkFeederXParameterIndex { get; set; }

        /// <summary>
        /// Use custom waiting time
        /// </summary>
        [DataMember(Order = 20)]
        public bool CustomWaitingTime { get; set; }

        /// <summary>
        /// X feeder travel profile
        /// </summary>
        [DataMember]
        public int XFeederTravelProfile { get; set; }

        /// <summary>
        /// Tape feeder pitch size in 1/100 mm.
        /// </summary>
        [DataMember(Order=3)]
        public int Pitch { get; set; }

        /// <summary>
        /// USer defined position for tape feeder pickup (1-16)
        /// </summary>
        [DataMember(Order=5)]
        public int UserDefinedTapeFeederPickUpPosition { get; set; }

        /// <summary>
        /// Measure pickup position bevore picking first part
        /// </summary>
        [DataMember(Order = 29)]
        public bool MeasurePickupPositionBeforeInitialPick { get; set; }

        /// <summary>
        /// Custom tape feeder pickup defines where to place the tape pocket under the tape post
        /// </summary>
        [DataMember(Order = 30)]
        public int CustomTapeFeederPickupWindowTypeID { get; set; }

        /// <summary>
        /// Use custom tape feeder pickup window
        /// </summary>
        [DataMember(Order = 30)]
        public bool UseCustomTapeFeederPickupWindow { get; set; }

        /// <summary>
        /// Use as spare component or standard component. Spare comps must have the same barcode in order to work.
        /// </summary>
        [DataMember(Order = 31)]
        public bool UseAsSpareComponent { get; set; }

        /// <summary>
        /// BarcodeInterpolation
        /// </summary>
        [DataMember(Order = 31)]
        public BarcodeInterpolation BarcodeInterpolation { get; set; }

        /// <summary>
        /// Dumps all property to a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Properties are not logged in declaration order, so compare dumps by name, not by
            // position.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("PackAngleTolerance: {0}, ", PackAngleTolerance);
                sb.AppendFormatSafe("ComponentLocationX: {0}, ", ComponentLocationX);
                sb.AppendFormatSafe("ComponentLocationY: {0}, ", ComponentLocationY);
                sb.AppendFormatSafe("ComponentLocationZ: {0}, ", ComponentLocationZ);
                sb.AppendFormatSafe("ComponentCutOffCount: {0}, ", ComponentCutOffCount);
                sb.AppendFormatSafe("OffsetFiducialX: {0}, ", OffsetFiducialX);
                sb.AppendFormatSafe("OffsetFiducialY: {0}, ", OffsetFiducialY);
                // Only the long fiducial type is logged. The obsolete int FiducialType reads the
                // same storage through a cast and would add nothing, or would show a truncated
                // value once it exceeds the int range.
                sb.AppendFormatSafe("FiducialType_Long: {0}, ", FiducialType_Long);
                sb.AppendFormatSafe("ComponentChangingTime: {0}, ", ComponentChangingTime);
                // The documented range is 1 to 16, but nothing here enforces it. Out-of-range
                // values are printed as received.
                sb.AppendFormatSafe("UserDefinedTapeFeederPickUpPosition: {0}, ", UserDefinedTapeFeederPickUpPosition);
                sb.AppendFormatSafe("OffsetBarcodeFiducialX: {0}, ", OffsetBarcodeFiducialX);
                sb.AppendFormatSafe("OffsetBarcodeFiducialY: {0}, ", OffsetBarcodeFiducialY);
                // Same rule as the fiducial type: the int BarcodeFiducialType is a cast view over
                // this long, so only the long is printed.
                sb.AppendFormatSafe("BarcodeFiducialType_Long: {0}, ", BarcodeFiducialType_Long);                
                sb.AppendFormatSafe("BulkFeederXParameterIndex: {0}, ", BulkFeederXParameterIndex);
                sb.AppendFormatSafe("CustomWaitingTime: {0}, ", CustomWaitingTime);
                sb.AppendFormatSafe("XFeederTravelProfile: {0}, ", XFeederTravelProfile);
                // Pitch is in 1/100 mm and is logged raw, for example 800 means 8 mm.
                sb.AppendFormatSafe("Pitch: {0}, ", Pitch);
                sb.AppendFormatSafe("PackXTolerance: {0}, ", PackXTolerance);
                sb.AppendFormatSafe("PackYTolerance: {0}, ", PackYTolerance);
                sb.AppendFormatSafe("Angle: {0}, ", Angle);
                sb.AppendFormatSafe("WaitTime: {0}, ", WaitTime);
                sb.AppendFormatSafe("MeasurePickupPositionBeforeInitialPick: {0}, ", MeasurePickupPositionBeforeInitialPick);
                sb.AppendFormatSafe("CustomTapeFeederPickupWindowTypeID: {0}, ", CustomTapeFeederPickupWindowTypeID);
                sb.AppendFormatSafe("UseCustomTapeFeederPickupWindow: {0}, ", UseCustomTapeFeederPickupWindow);
                sb.AppendFormatSafe("UseAsSpareComponent: {0}, ", UseAsSpareComponent);
                // BarcodeInterpolation is logged through its own ToString, so the output depends
                // on that type and shows nothing if the value is null.
                sb.AppendFormatSafe("BarcodeInterpolation: {0}, ", BarcodeInterpolation);
            }
            catch {}
            // If any property throws while formatting, the dump stops there and the earlier part
            // is still returned.
            return sb.ToString();
        }
    }
}
