using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Faults
{
    /// <summary>
    /// Extended DisplayService fault to signal that message delivery failed
    /// for certain viewers.
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriData)]
    [Serializable]
    public class DSMessageDeliveryFault : DisplayServiceFault
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public DSMessageDeliveryFault()
        {
            
        }
        /// <summary>
        /// create a DSMessageDeliveryFault initialized with a error code and extended message
        /// </summary>
        /// <param name="errorCode">Fault error code</param>
        /// <param name="strExtendedMessage">extended error message</param>
        public DSMessageDeliveryFault(Int32 errorCode, String strExtendedMessage) :
            base(errorCode, strExtendedMessage)
        {

        }
        /// <summary>
        /// create a DSMessageDeliveryFault initialized with a error code and extended message and delivery details
        /// </summary>
        /// <param name="errorCode">Fault error code</param>
        /// <param name="strExtendedMessage">extended error message</param>
        /// <param name="details">delivery details of the viewers</param>
        public DSMessageDeliveryFault(Int32 errorCode, String strExtendedMessage, List<MessageDeliveryDetails> details) :
            base(errorCode, strExtendedMessage)
        {
            // Details may be null here; ToString treats a null or empty list as absent and omits
            // it.
            DeliveryDetails = details;
        }

        /// <summary>
        /// List of viewers the message was sent to, but not delivered
        /// </summary>
        [DataMember]
        public List<MessageDeliveryDetails> DeliveryDetails { get; set; }

        /// <summary>
        /// Simple fault to string conversion. Enable users of this class to get a concatenated list of fault properties.
        /// </summary>
        public override string ToString()
        {
            // Built before the try so that whatever was appended before a failure is still
            // returned.
            StringBuilder s = new StringBuilder();
            try
            {
                // Base fault text comes first; the delivery details, when present, follow it.
                s.AppendFormatSafe("{0}, ", base.ToString());
                
                //delivery details are optional
                if (this.DeliveryDetails != null && this.DeliveryDetails.Count > 0)
                {
                    // Only printed when at least one viewer entry exists, so an empty list adds
                    // nothing to the text.
                    s.AppendFormatSafe("DeliveryDetails: {0}, ", this.DeliveryDetails.Log());
                }
            }
            catch (Exception)
            {
            }
            // Exceptions while formatting are swallowed, so this never throws and may return a
            // partial or empty string.
            return s.ToString();
        }
    }
}
