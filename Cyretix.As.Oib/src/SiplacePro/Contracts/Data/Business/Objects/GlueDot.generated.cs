/*
 * Describes one glue dot: whether to inspect it, its nominal diameter with a tolerance, its offset
 * and the size of a target rectangle. ToString logs all of these.
 */
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "GlueDot", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]   
    public partial class GlueDot : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        [DataMember]
        public bool Inspect { get; set; }

        [DataMember]
        public double Diameter { get; set; }

        /// <summary>
        /// The setter accepts any double, including negative or NaN values, and nothing here
        /// compares it with Diameter.
        /// </summary>
        [DataMember]
        public double DiameterTol { get; set; }

        [DataMember]
        public double OffsetX { get; set; }

        [DataMember]
        public double OffsetY { get; set; }

        [DataMember]
        public double TargetRectangleSizeX { get; set; }

        [DataMember]
        public double TargetRectangleSizeY { get; set; }

        /// <summary>
        /// Writes the base text, then every field in declaration order as "Name: value, ". The
        /// empty catch returns whatever was written before an exception.
        /// </summary>
        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("{0}, ", base.ToString());
                log.AppendFormatSafe("Inspect: {0}, ", Inspect);
                log.AppendFormatSafe("Diameter: {0}, ", Diameter);
                log.AppendFormatSafe("DiameterTol: {0}, ", DiameterTol);
                log.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                log.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                log.AppendFormatSafe("TargetRectangleSizeX: {0}, ", TargetRectangleSizeX);
                log.AppendFormatSafe("TargetRectangleSizeY: {0}, ", TargetRectangleSizeY);
            }
            catch { }
            return log.ToString();
        }
    }
}
