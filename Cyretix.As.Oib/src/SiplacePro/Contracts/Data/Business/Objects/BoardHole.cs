/*
 * Describes a hole in a board: an X/Y offset, an int shape type, a shape object behind
 * IBoardHoleShape and an int usage value. ToString logs all five in a comma-separated line.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContract(Name="BoardHole", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class BoardHole : NonServerObjectBase
    {
        [DataMember]
        public double OffsetX { get; set; }

        [DataMember]
        public double OffsetY { get; set; }

        /// <summary>
        /// Nothing in this class ties ShapeType_Int to the runtime type of Shape; the two are set
        /// separately.
        /// </summary>
        [DataMember]
        public int ShapeType_Int { get; set; }

        /// <summary>
        /// The member is declared as an interface, so the serializer can only write or read it when
        /// the concrete type, such as BoardHoleShapeCircular, is among its known types.
        /// </summary>
        [DataMember]
        public IBoardHoleShape Shape { get; set; }

        [DataMember]
        public int Usage { get; set; }

        /// <summary>
        /// Shape is written through its own ToString, so a circular shape contributes its type name
        /// and diameter to this line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("OffsetX: {0}, ", new object[] { this.OffsetX });
                builder.AppendFormatSafe("OffsetY: {0}, ", new object[] { this.OffsetY });
                builder.AppendFormatSafe("ShapeType_Int: {0}, ", new object[] { this.ShapeType_Int });
                builder.AppendFormatSafe("Shape: {0}, ", new object[] { this.Shape });
                builder.AppendFormatSafe("Usage: {0}, ", new object[] { this.Usage });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
