/*
 * Data contract with no data members in the WS-Eventing namespace; Copy and the copy constructor
 * transfer nothing, and ToString returns a fixed label.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.Serialization;
using System.Messaging;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class ResumeResult 
    {
        #region Constructors

        public ResumeResult() {}

        public ResumeResult(ResumeResult result)
        {
            Copy(result); 
        }

        #endregion

        #region Implementation

        public void Copy(ResumeResult result)
        {
        }

        /// <summary>
        /// Returns fixed text because there is no state to show.
        /// </summary>
        public override string ToString()
        {
            return "ResumeResult";
        }

        #endregion
    }
}
