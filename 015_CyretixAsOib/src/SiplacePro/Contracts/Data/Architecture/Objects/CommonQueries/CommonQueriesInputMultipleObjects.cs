using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Common queries input with multiple identitys.
    /// </summary>
    [DataContract(Name = "CommonQueriesInputMultipleObjects", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class CommonQueriesInputMultipleObjects
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommonQueriesInputMultipleObjects"/> class.
        /// </summary>
        public CommonQueriesInputMultipleObjects()
        {
            // The constructor makes sure Identities starts as an empty list when the object is
            // created in code, so callers can add to it right away; a deserialized instance holds
            // whatever the message carried.
            Identities = new List<Identity>();
        }

        /// <summary>
        /// Gets or sets the identities.
        /// </summary>
        /// <value>The identities.</value>
        [DataMember]
        public List<Identity> Identities { get; set; }

        /// <summary>
        /// Gets or sets the additional identity.
        /// </summary>
        /// <value>The additional identity.</value>
        [DataMember]
        public Identity AdditionalIdentitiy { get; set; }

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // Identities is logged without a null check, so a null list throws here and the
                // catch leaves an empty string.
                sb.AppendFormatSafe("Identities: '{0}',", Identities.Log());

                // The additional identity is optional and is only logged when it is present.
                if (AdditionalIdentitiy != null)
                {
                    sb.AppendFormatSafe("AdditionalIdentitiy: '{0}',", AdditionalIdentitiy);
                }
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
