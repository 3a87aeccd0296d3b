using System.ServiceModel;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Resume request using a one way operation contract. A resume one way operation contract is a specialed form of
    /// a pause/resume one way operation contract  which does not ask for any repsonse. In addition to the base resume request,
    /// the one way resume operation contracts include the addressing of the target node
    /// on which the target event action shall be resumed.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
    public class ResumeOneWayRequest : ResumeRequest
    {
        /// <summary>
        /// Adds no members of its own. Only the wrapper namespace differs from ResumeRequest, which
        /// is what separates the one way contract on the wire.
        /// </summary>
        public ResumeOneWayRequest()
        {
        }
    }
}
