/*
 * Circular hole shape holding one diameter, with a log-style ToString.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContract(Name="BoardHoleShapeCircular", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class BoardHoleShapeCircular : IBoardHoleShape
    {
        [DataMember]
        public double Diameter { get; set; }

        /// <summary>
        /// The base here is object, so base.ToString() yields the full type name, and the line
        /// reads "Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHoleShapeCircular,
        /// Diameter: …, ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("Diameter: {0}, ", new object[] { this.Diameter });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
