using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Datacontract used by OIB to send requests to the eventing if it needs to send a GetSecondaryServices message
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class GetSecondaryServicesRequest
    {
        /// <summary>
        /// On a client the return value of the service will be only the services that are at this
        /// time reachable. Is this flag true than also unreachebale services will be returned
        /// </summary>
        [DataMember]
        public bool? ActiveOnly { get; set; }

        #region object methods

        /// <summary>
        /// used to create a readble string for output
        /// </summary>
        /// <returns>human readble string</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // A null ActiveOnly prints as an empty value, so it cannot be told apart from a
                // value that was never set.
                sb.AppendFormatSafe("ActiveOnly: {0}",ActiveOnly);
            }
            catch { }
            return sb.ToString();
        }
        #endregion

    }
}
