/*
 * Response message whose body holds a single DateTime, the UtcTime value, with a ToString for
 * logging.
 */
using System;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class UtcTimeResponse
    {
        public UtcTimeResponse()
        {
        }

        /// <summary>
        /// Stores the value as passed. Nothing here converts it to UTC or checks its Kind.
        /// </summary>
        public UtcTimeResponse(DateTime utcTime)
        {
            UtcTime = utcTime;
        }

        [MessageBodyMember(Name = "UtcTimeResult", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public DateTime UtcTime { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            // A formatting failure is swallowed, which leaves an empty string.
            try
            {
                sb.AppendFormatSafe("UtcTime: '{0}',", UtcTime);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }
}
