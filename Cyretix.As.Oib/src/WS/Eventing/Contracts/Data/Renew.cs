/*
 * Renew request body holding only an Expires value; the copy constructor delegates to Copy, which
 * ignores null, and ToString renders the value for logging.
 */
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Renew
    {
        public Renew()
        {
        }

        public Renew(Renew renew)
        {
            Copy(renew);
        }

        public Renew(Expires expires)
        {
            Expires = expires;
        }

        [DataMember(Name = "Expires")]
        public Expires Expires { get; set; }
        
        public void Copy(Renew renew)
        {
            if (renew == null)
            {
                return;
            }

            Expires = renew.Expires;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                // The interpolation yields the format text "Expires:{0}", whose placeholder
                // receives the Expires value; any exception is swallowed and the text built so far
                // is returned.
                sb.AppendFormatSafe($"{nameof(Expires)}:{{0}}", Expires);
            }
            catch { }

            return sb.ToString();
        }
    }
}
