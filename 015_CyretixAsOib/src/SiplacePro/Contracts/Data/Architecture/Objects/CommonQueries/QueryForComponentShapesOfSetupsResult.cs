/*
 * Holds the result of the query for component shapes of setups. It contains a list of setup
 * Identities and a list of rows, each naming one component shape by Identity. Both classes are WCF
 * data contracts with a fixed name and namespace, and ToString on each builds labelled text for
 * logging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForComponentShapesOfSetupsResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentShapesOfSetupsResultRow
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
    [DataContract(Name = "QueryForComponentShapesOfSetupsResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForComponentShapesOfSetupsResult
    {
        public QueryForComponentShapesOfSetupsResult()
        {
            this.Rows = new List<QueryForComponentShapesOfSetupsResultRow>();
            // Creates both lists so that code-built results never start with null lists.
            // DataContractSerializer skips this constructor.
            this.SetupIdentities = new List<Identity>();
        }
        /// <summary>
        /// Although declared first, this list follows Rows on the wire, because unordered members
        /// are written alphabetically.
        /// </summary>
        [DataMember]
        public List<Identity> SetupIdentities { get; set; }
        [DataMember]
        public List<QueryForComponentShapesOfSetupsResultRow> Rows { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("SetupIdentities: '{0}',", this.SetupIdentities.Log());
                strb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {}
            return strb.ToString();
        }
    }
}
