using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Pause request message containing information for pausing the execution of an event action of a
    /// particular publisher node in a machine's event system.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class PauseRequest
    {
        public PauseRequest()
        {
        }

        public PauseRequest(Pause pause)
        {
            Body = pause;
        }

        /// <summary>
        /// Body is null after the parameterless constructor.
        /// </summary>
        [MessageBodyMember(Name = "Pause", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public Pause Body { get; set; }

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
