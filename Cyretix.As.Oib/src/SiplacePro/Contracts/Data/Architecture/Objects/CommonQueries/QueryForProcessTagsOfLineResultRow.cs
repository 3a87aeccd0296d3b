/*
 * One row of the process tags of a line result, holding a tag, a line identity and an attribute
 * type, as a data contract that renders itself as log text.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{   
    /// <summary>
    /// Represents one Row for the Result for the QueryProcessTagsOfLine method
    /// </summary>
    [DataContract(Name = "QueryForProcessTagsOfLineResultRow", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForProcessTagsOfLineResultRow
    {
        [DataMember]
        public string Tag { get; set; }

        /// <summary>
        /// Setup(true) or Component(false) values.
        /// </summary>
        [DataMember]
        [System.Obsolete]
        public ProcessAttributeType AttributeType { get; set; }

        [DataMember]
        public Identity LineIdentity { get; set; }

        /// <summary>
        /// Explicit Order = 16 puts this integer after the unordered members, and it is the
        /// attribute type value that ToString reports.
        /// </summary>
        [DataMember(Order = 16)]
        public int AttributeType_Int { get; set; }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            try
            {
                // The line identity is appended first, so if it fails to format, the catch leaves
                // the tag and type unlogged.
                retVal.AppendFormatSafe("LineIdentity: '{0}',", LineIdentity);
                retVal.AppendFormatSafe("AttributeType: '{0}',", AttributeType_Int);
                retVal.AppendFormatSafe("Tag: '{0}',", Tag);
            }
            catch {; }

            return retVal.ToString();
        }

    }

}
