using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Renew Response.
    /// </summary>
    /// 
    /// <remarks>
    /// This response shall be returned to the sender of the renew request "RenewRequest" containing the
    /// result code "RenewResult" for the renew request.
    /// </remarks>
    [MessageContract(WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class RenewResponse
    {
        #region Constructors

        public RenewResponse() { }

        /// <summary>
        /// Stores the result code as the response body. A null result is sent as an empty element.
        /// </summary>
        public RenewResponse(RenewResult result)
        {
            Body = result;
        }
        #endregion

        /// <summary>
        /// Gets or sets the Body.
        /// </summary>
        /// 
        /// <value>
        /// The Body.
        /// </value>
        [MessageBodyMember(Name="RenewResponse", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public RenewResult Body { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Body: '{0}'," ,Body);
            }
            catch
            {
            }

            return (sb.ToString());
        }        
    }
}
