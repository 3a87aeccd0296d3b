/*
 * Data contract in the WS-Eventing namespace with no data members, so it serializes with no
 * content, and Copy and the copy constructor transfer nothing.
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
    public class PauseResult 
    {
        #region Constructors

        public PauseResult() {}

        public PauseResult(PauseResult result)
        {
            Copy(result); 
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Nothing to copy, since the class holds no state.
        /// </summary>
        public void Copy(PauseResult result)
        {
        }

        #endregion
    }
}
