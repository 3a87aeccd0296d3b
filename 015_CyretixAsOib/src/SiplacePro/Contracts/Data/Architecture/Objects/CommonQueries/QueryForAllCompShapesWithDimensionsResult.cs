/*
 * Carries the result of a query that returns component shapes together with their sizes. Each row
 * pairs a shape Identity with Length, Width and Height and with TolX, TolY and TolZ values, and
 * the result wraps the rows in one list. Both types are WCF data contracts whose wire names come
 * from the attributes, not the class names, and both override ToString for logging text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForAllCompShapesWithDimensionsResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllCompShapesWithDimensionsResultRow
    {
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }
        [DataMember]
        public double Length { get; set; }
        [DataMember]
        public double Width { get; set; }
        [DataMember]
        public double Height { get; set; }
        /// <summary>
        /// Members without an Order are written first, in alphabetical order:
        /// ComponentShapeIdentity, Height, Length, Width. The Order 1 group follows, also
        /// alphabetical: TolX, TolY, TolZ.
        /// </summary>
        [DataMember(Order = 1)]
        public double TolX { get; set; }
        [DataMember(Order = 1)]
        public double TolY { get; set; }
        [DataMember(Order = 1)]
        public double TolZ { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                strb.AppendFormatSafe("Length: '{0}',", this.Length);
                strb.AppendFormatSafe("Width: '{0}',", this.Width);
                strb.AppendFormatSafe("Height: '{0}',", this.Height);
                strb.AppendFormatSafe("TolX: '{0}',", this.TolX);
                strb.AppendFormatSafe("TolY: '{0}',", this.TolY);
                strb.AppendFormatSafe("TolZ: '{0}',", this.TolZ);
            }
            catch {}
            return strb.ToString();
        }
    }
    [DataContract(Name = "QueryForAllCompShapesWithDimensionsResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllCompShapesWithDimensionsResult
    {
        public QueryForAllCompShapesWithDimensionsResult()
        {
            // Gives code-built results an empty list to add rows to. This constructor does not run
            // when DataContractSerializer creates the object.
            this.Rows = new List<QueryForAllCompShapesWithDimensionsResultRow>();
        }
        [DataMember]
        public List<QueryForAllCompShapesWithDimensionsResultRow> Rows { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {}
            return strb.ToString();
        }
    }
}
