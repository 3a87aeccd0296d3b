/*
 * Carries a request for a single object identity with an optional string argument, as a data
 * contract, and renders both as text for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "CommonQueriesInputOneObject", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class CommonQueriesInputOneObject
    {
        [DataMember]
        public Identity Identity { get; set; }

        [DataMember]
        public string AdditionalStringParameter { get; set; }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            try
            {
                retVal.AppendFormatSafe("Identity: '{0}',", Identity);
                // An empty string is treated like null here, so neither adds a field to the text,
                // while Identity is formatted whether or not it is set.
                if (!string.IsNullOrEmpty(AdditionalStringParameter))
                {
                    retVal.AppendFormatSafe("AdditionalStringParameter: '{0}',", AdditionalStringParameter);
                }
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
