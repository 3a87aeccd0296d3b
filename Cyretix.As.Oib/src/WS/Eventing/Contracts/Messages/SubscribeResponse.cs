using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Subscribe Response.
    /// </summary>
    /// 
    /// <remarks>
    /// This response shall be given to the sender of the SubscribeRequest Message containing the subscription result
    /// indicating if the subscription succeded or not.
    /// </remarks>
    [MessageContract(WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscribeResponse
    {
        /// <summary>
        /// Anotate this member as the body member of the SOAP response, this will cause the Subscriber to ignore
        /// the public property "Body".
        /// </summary>
        [MessageBodyMember(Name="SubscribeResponse", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        SubscribeResult m_subscribeResult;

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public SubscribeResponse() { }

        /// <summary>
        /// Constructor that takes the data member Body as a parameter
        /// </summary>
        /// <param name="result"></param>
        public SubscribeResponse(SubscribeResult result)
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
        [XmlIgnore]
        public SubscribeResult Body 
        {
            get{
                return m_subscribeResult;
            }
            set { 
                m_subscribeResult = value; 
            }
        }

        public override string ToString()
        {
            // The prefix is placed directly before "Body:" with no separator, giving
            // "SubscribeResponseBody: '...'".
            var sb = new StringBuilder("SubscribeResponse");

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
