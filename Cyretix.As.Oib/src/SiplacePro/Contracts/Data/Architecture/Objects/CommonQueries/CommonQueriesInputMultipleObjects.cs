/*
 * Carries a request that names several objects by identity, plus one optional extra identity, as a
 * data contract for the service, and renders itself as text for logging. The constructor starts
 * Identities as an empty list, so a new instance can be filled with Add at once.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "CommonQueriesInputMultipleObjects", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class CommonQueriesInputMultipleObjects
    {
        public CommonQueriesInputMultipleObjects()
        {
            Identities = new List<Identity>();
        }

        [DataMember]
        public List<Identity> Identities { get; set; }

        [DataMember]
        public Identity AdditionalIdentitiy { get; set; }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            try
            {
                retVal.AppendFormatSafe("Identities: '{0}',", Identities.Log());
                // The extra identity is logged only when it is set, so a null one adds nothing to
                // the text.
                if (AdditionalIdentitiy != null)
                {
                    retVal.AppendFormatSafe("AdditionalIdentitiy: '{0}',", AdditionalIdentitiy);
                }
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
