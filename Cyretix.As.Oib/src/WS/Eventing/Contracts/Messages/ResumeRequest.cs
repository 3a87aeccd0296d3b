using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Resume request message containing information for resume the execution of a previously paused event action of a
    /// particular publisher node in a machine's event system.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class ResumeRequest
    {
        public ResumeRequest()
        {
        }

        /// <summary>
        /// The parameter is named renew but holds the Resume body.
        /// </summary>
        public ResumeRequest(Resume renew)
        {
            Body = renew;
        }

        /// <summary>
        /// Body is null after the parameterless constructor. ToString still logs it as an empty
        /// value instead of failing.
        /// </summary>
        [MessageBodyMember(Name = "Resume", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public Resume Body { get; set; }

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
