using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Resume response message containing information for the results of the resume request for publisher node in a machine's event system.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class ResumeResponse
    {
        public ResumeResponse()
        {
        }

        public ResumeResponse(ResumeResult result)
        {
            Body = result;
        }

        /// <summary>
        /// The element name ResumeResponse is part of the wire contract and must match the service.
        /// </summary>
        [MessageBodyMember(Name = "ResumeResponse", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public ResumeResult Body { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Unlike the other responses, there is no "Body:" label in front of the value.
                sb.AppendFormatSafe("'{0}',", Body);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }
}
