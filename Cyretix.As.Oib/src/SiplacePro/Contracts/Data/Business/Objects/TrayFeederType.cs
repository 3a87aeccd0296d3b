/*
 * Data contract describing a tray feeder type: fiducials, carrier timing values, carrier size,
 * count, colour, offsets and zero point, the carrier types, and a base type id in obsolete enum
 * and int forms. ToString writes the base text followed by every field except the obsolete enum,
 * in declaration order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Drawing;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TrayFeederType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TrayFeederType : IFeederType
    {
        [DataMember]
        public List<Fiducial> Fiducials { get; set; }
        /// <summary>
        /// CarrierYTime and ChangeTimeOneCarrier are plain ints with no unit or range check here.
        /// </summary>
        [DataMember]
        public int CarrierYTime { get; set; }
        [DataMember]
        public int ChangeTimeOneCarrier { get; set; }
        [DataMember]
        public double OffsetTrayTeachingToolY { get; set; }
        /// <summary>
        /// ColorCarrier is a System.Drawing.Color struct, so an unset value is Color.Empty rather
        /// than null.
        /// </summary>
        [DataMember]
        public Color ColorCarrier { get; set; }
        [DataMember]
        public double CarrierSizeY { get; set; }
        [DataMember]
        public double CarrierSizeX { get; set; }
        /// <summary>
        /// The zero-point offsets and CarrierOffsetX, CarrierOffsetY and CarrierOffsetZ are
        /// separate values; none is derived from another here.
        /// </summary>
        [DataMember]
        public double CarrierOffsetZeroPointX { get; set; }
        [DataMember]
        public double CarrierOffsetZeroPointY { get; set; }
        /// <summary>
        /// CarrierCount is stored separately from CarrierTypes and is not checked against that
        /// list's length.
        /// </summary>
        [DataMember]
        public int CarrierCount { get; set; }
        [DataMember]
        public double CarrierOffsetX { get; set; }
        [DataMember]
        public double CarrierOffsetY { get; set; }
        [DataMember]
        public List<CarrierType> CarrierTypes { get; set; }
        [DataMember]
        public double CarrierOffsetZ { get; set; }
        /// <summary>
        /// The obsolete enum and BaseTypeID_Int are not kept in step by anything here, and only
        /// BaseTypeID_Int is logged.
        /// </summary>
        [DataMember, Obsolete]
        public ResourceIDs BaseTypeID { get; set; }
        [DataMember(Order = 16)]
        public int BaseTypeID_Int { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // A throw while appending any field is swallowed; the returned text then ends at the
            // last field that was appended.
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("Fiducials: {0}, ", (this.Fiducials).Log());
                builder.AppendFormatSafe("CarrierYTime: {0}, ", this.CarrierYTime);
                builder.AppendFormatSafe("ChangeTimeOneCarrier: {0}, ", this.ChangeTimeOneCarrier);
                builder.AppendFormatSafe("OffsetTrayTeachingToolY: {0}, ", this.OffsetTrayTeachingToolY);
                builder.AppendFormatSafe("ColorCarrier: {0}, ", this.ColorCarrier);
                builder.AppendFormatSafe("CarrierSizeY: {0}, ", this.CarrierSizeY);
                builder.AppendFormatSafe("CarrierSizeX: {0}, ", this.CarrierSizeX);
                builder.AppendFormatSafe("CarrierOffsetZeroPointX: {0}, ", this.CarrierOffsetZeroPointX);
                builder.AppendFormatSafe("CarrierOffsetZeroPointY: {0}, ", this.CarrierOffsetZeroPointY);
                builder.AppendFormatSafe("CarrierCount: {0}, ", this.CarrierCount);
                builder.AppendFormatSafe("CarrierOffsetX: {0}, ", this.CarrierOffsetX);
                builder.AppendFormatSafe("CarrierOffsetY: {0}, ", this.CarrierOffsetY);
                builder.AppendFormatSafe("CarrierTypes: {0}, ", (this.CarrierTypes).Log());
                builder.AppendFormatSafe("CarrierOffsetZ: {0}, ", this.CarrierOffsetZ);
                builder.AppendFormatSafe("BaseTypeID_Int: {0}, ", this.BaseTypeID_Int);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
