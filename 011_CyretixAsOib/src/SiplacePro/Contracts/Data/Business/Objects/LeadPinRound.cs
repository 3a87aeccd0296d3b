/*
 * Holds a LeadPinRound feature made of a brightness flag, a diameter with its tolerance, and a
 * color, serialized as a data contract and summarised by ToString. It mirrors LeadPinRectangle,
 * with one diameter in place of two side sizes.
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

    [DataContract(Name = "LeadPinRound", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LeadPinRound : NonServerObjectBase
    {
        [DataMember]
        public bool FeatureIsBright { get; set; }
        /// <summary>
        /// No relation between Diameter and DiameterTol is enforced, and both are 0.0 when not set
        /// or not received.
        /// </summary>
        [DataMember]
        public double Diameter { get; set; }
        [DataMember]
        public double DiameterTol { get; set; }
        [DataMember]
        public Color Color { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Each entry ends with ", ", so a complete summary ends with a trailing separator, for
            // example "...Color: Color [Empty], " for an unset color.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
                sb.AppendFormatSafe("Diameter: {0}, ", Diameter);
                sb.AppendFormatSafe("DiameterTol: {0}, ", DiameterTol);
                sb.AppendFormatSafe("Color: {0}, ", Color);
            }
            catch { }
            return sb.ToString();
        }
    }
}
