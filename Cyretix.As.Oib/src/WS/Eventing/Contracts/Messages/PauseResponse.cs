using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Pause response message containing information for the results of the pause request for publisher node in a machine's event system.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class PauseResponse
    {
        public PauseResponse()
        {
        }

        public PauseResponse(PauseResult result)
        {
            Body = result;
        }

        /// <summary>
        /// The element name PauseResponse is part of the wire contract and must match the service.
        /// </summary>
        [MessageBodyMember(Name = "PauseResponse", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public PauseResult Body { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Body: '{0}',", Body);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }
}
