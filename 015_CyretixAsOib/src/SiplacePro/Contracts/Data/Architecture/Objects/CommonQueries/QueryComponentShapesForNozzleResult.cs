/*
 * Defines WCF data contracts for the result of a query listing component shapes for a nozzle. The
 * result carries the nozzle's Identity plus a list of rows, and each row holds one component shape
 * Identity. A matching row type for the feeder variant sits in a second block of the same
 * namespace. Each type overrides ToString to build a one-line text of its members for logging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryComponentShapesForNozzleResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryComponentShapesForNozzleResultRow
    {
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            // Formatting runs inside a try with an empty catch, so an exception from any call is
            // dropped and whatever text was built before it is returned.
            try
            {
                strb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
            }
            catch {}
            return strb.ToString();
        }
    }
    [DataContract(Name = "QueryComponentShapesForNozzleResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryComponentShapesForNozzleResult
    {
        /// <summary>
        /// Rows starts empty only for objects created in code. DataContractSerializer skips
        /// constructors when it deserializes, so a received instance gets Rows only from the
        /// message and may have none.
        /// </summary>
        public QueryComponentShapesForNozzleResult()
        {
            this.Rows = new List<QueryComponentShapesForNozzleResultRow>();
        }
        [DataMember]
        public Identity NozzleIdentity { get; set; }

        [DataMember]
        public List<QueryComponentShapesForNozzleResultRow> Rows { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("NozzleIdentity: '{0}',", this.NozzleIdentity);
                // NozzleIdentity is also written to the wire before Rows, because members without
                // an Order are serialized alphabetically.
                strb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {}
            return strb.ToString();
        }
    }
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryComponentShapesForFeederResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryComponentShapesForFeederResultRow
    {
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
            }
            catch {}
            return strb.ToString();
        }
    }
}
