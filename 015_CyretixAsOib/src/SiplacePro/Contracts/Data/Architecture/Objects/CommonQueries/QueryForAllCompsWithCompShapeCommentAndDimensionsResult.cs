/*
 * Carries a component query result in which each row pairs a component Identity with its shape
 * Identity. Each row also holds the shape's Length, Width, Height and its TolX, TolY, TolZ values,
 * all as doubles. The result holds the rows in one list. Both classes are WCF data contracts, and
 * ToString on each builds labelled text for logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow
    {
        [DataMember]
        public Identity ComponentIdentity { get; set; }
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }
        [DataMember]
        public double Length { get; set; }
        [DataMember]
        public double Width { get; set; }
        [DataMember]
        public double Height { get; set; }
        /// <summary>
        /// Order 1 places the tolerances after all unordered members. The wire sequence is
        /// ComponentIdentity, ComponentShapeIdentity, Height, Length, Width, TolX, TolY, TolZ.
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
            // ToString follows declaration order, not wire order. The empty catch returns any text
            // built before an exception.
            try
            {
                strb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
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
    [DataContract(Name = "QueryForAllCompsWithCompShapeCommentAndDimensionsResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForAllCompsWithCompShapeCommentAndDimensionsResult
    {
        public QueryForAllCompsWithCompShapeCommentAndDimensionsResult()
        {
            // Creates an empty list for code-built instances only. Received instances get Rows
            // from the message, because deserialization skips constructors.
            this.Rows = new List<QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow>();
        }
        [DataMember]
        public List<QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow> Rows { get; set; }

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
