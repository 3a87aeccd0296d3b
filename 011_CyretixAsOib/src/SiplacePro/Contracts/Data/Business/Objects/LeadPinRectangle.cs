/*
 * Holds a LeadPinRectangle feature: a brightness flag, X and Y sizes with their tolerances, and a
 * System.Drawing.Color. It is exchanged as a data contract and printed by ToString in declaration
 * order after the base summary.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Friendships;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Support;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    
    using System.Drawing;

    [DataContract(Name = "LeadPinRectangle", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LeadPinRectangle : NonServerObjectBase
    {
        [DataMember]
        public bool FeatureIsBright { get; set; }
        [DataMember]
        public double SizeX { get; set; }
        [DataMember]
        public double SizeY { get; set; }
        [DataMember]
        public double SizeTolX { get; set; }
        [DataMember]
        public double SizeTolY { get; set; }
        /// <summary>
        /// Color is a struct, so an unset value is Color.Empty rather than null. Its ToString
        /// prints forms such as "Color [Empty]" or "Color [A=255, R=255, G=0, B=0]".
        /// </summary>
        [DataMember]
        public Color Color { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The empty catch swallows any failure and returns the text appended up to that point.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
                sb.AppendFormatSafe("SizeX: {0}, ", SizeX);
                sb.AppendFormatSafe("SizeY: {0}, ", SizeY);
                sb.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
                sb.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
                sb.AppendFormatSafe("Color: {0}, ", Color);
            }
            catch { }
            return sb.ToString();
        }
    }
}
