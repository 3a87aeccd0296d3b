/*
 * Data contract for a WS-Eventing GetStatus request body; it declares no data members, so the copy
 * constructor and Copy leave a new instance exactly as the default constructor does.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class GetStatus
    {
        public GetStatus()
        {
        }

        public GetStatus(GetStatus status)
        {
            Copy(status);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public void Copy(GetStatus status)
        {
        }
    }
}
