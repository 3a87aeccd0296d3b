/*
 * Ping request contract with no data members; its ToString appends nothing, so it always returns
 * an empty string.
 */
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://setupcenter.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PingRequest
    {
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
