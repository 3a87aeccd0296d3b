namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Serialization;

    /// <summary>
    /// The message contract for the subscribe response.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscribeResponse
    {
        /// <summary>
        /// The subscribe response.
        /// </summary>
        [MessageBodyMember(Name = "SubscribeResponse", Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        private SubscribeResult m_subscribeResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribeResponse"/> class.
        /// </summary>
        public SubscribeResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribeResponse"/> class.
        /// </summary>
        /// <param name="result">
        /// The result.
        /// </param>
        public SubscribeResponse(SubscribeResult result)
        {
            // The result goes through Body into the private field, and that field is the member
            // serialized as the SubscribeResponse body element.
            this.Body = result;
        }

        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        [XmlIgnore]
        public SubscribeResult Body
        {
            get
            {
                // Body is marked XmlIgnore, so the message body is written only from
                // m_subscribeResult. Renaming or removing the field changes the message.
                return this.m_subscribeResult;
            }

            set
            {
                this.m_subscribeResult = value;
            }
        }
    }
}
