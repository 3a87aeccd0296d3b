/*
 * Result of a secondary registration call holding two flags, whether the registration state
 * changed and whether the caller is registered afterwards, plus a ToString for logging.
 */
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class SecondaryRegistrationResult
    {
        [DataMember]
        public bool RegistrationStatusChanged { get; set; }

        [DataMember]
        public bool IsRegisteredNow { get; set; }

        public override string ToString()
        {
            var sbm = new StringBuilder($"{nameof(SecondaryRegistrationResult)}");

            try
            {
                // The values are interpolated directly, with no placeholder, so for true and false
                // the text reads "SecondaryRegistrationResultRegistrationStatusChanged:True,
                // IsRegisteredNow:False".
                sbm.AppendFormatSafe($"{nameof(RegistrationStatusChanged)}:{RegistrationStatusChanged}, ");
                sbm.AppendFormatSafe($"{nameof(IsRegisteredNow)}:{IsRegisteredNow}");
            }
            catch
            {
                ;
            }

            return sbm.ToString();
        }
    }
}
