/*
 * Describes a printer type as a static object: its outer sizes, the offset of its zero point on
 * each axis, outline points for drawing, a default software version and its conveyor systems. All
 * members are plain data contract properties, and ToString flattens them into one comma-separated
 * line for logging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = @"PrinterType", Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterType
        : StaticObjectBase
    {
        [DataMember()]
        public double SizeX { get; set; }
        [DataMember()]
        public double SizeY { get; set; }
        [DataMember()]
        public double SizeZ { get; set; }
        [DataMember()]
        public double OffsetZeroPointX { get; set; }
        [DataMember()]
        public double OffsetZeroPointY { get; set; }
        [DataMember()]
        public double OffsetZeroPointZ { get; set; }

        /// <summary>
        /// The int keys are the only order the points carry, because Dictionary enumeration order
        /// is not guaranteed to follow the keys.
        /// </summary>
        [DataMember()]
        public Dictionary<int, Point3d> DrawPoints { get; set; }

        [DataMember()]
        public string DefaultSoftwareVersion { get; set; }

        /// <summary>
        /// Order 26 places this member after every unordered member in the serialized form.
        /// </summary>
        [DataMember(Order = 26)]
        public List<StaticPrinterConveyorSystem> StaticConveyorSystems { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            // Any exception from a formatting step is swallowed, so the method returns whatever
            // pieces were appended before the failure instead of throwing.
            try
            {
                builder.AppendFormatSafe(@"{0}, ", base.ToString());
                builder.AppendFormatSafe(@"SizeX: {0}, ", SizeX);
                builder.AppendFormatSafe(@"SizeY: {0}, ", SizeY);
                builder.AppendFormatSafe(@"SizeZ: {0}, ", SizeZ);
                builder.AppendFormatSafe(@"OffsetZeroPointX: {0}, ", OffsetZeroPointX);
                builder.AppendFormatSafe(@"OffsetZeroPointY: {0}, ", OffsetZeroPointY);
                builder.AppendFormatSafe(@"OffsetZeroPointZ: {0}, ", OffsetZeroPointZ);
                builder.AppendFormatSafe(@"DrawPoints: {0}, ", ((object) DrawPoints).Log());
                builder.AppendFormatSafe(@"DefaultSoftwareVersion: {0}, ", DefaultSoftwareVersion);
                builder.AppendFormatSafe(@"StaticConveyorSystems: {0}, ", ((object) StaticConveyorSystems).Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
