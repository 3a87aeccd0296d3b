/*
 * Carries a Display Service fault for message delivery. It adds to the base fault's error code and
 * extended message an optional list of per-message delivery details, serialized as a data contract
 * member, and ToString joins the base text with those details when there are any.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Faults
{
    /// <summary>
    /// Type describing the Display Service status of message deliveries.
    /// This will be used when there is a fault from the DS in message deliver.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.siplace.com/OIB/2012/05/DisplayService/Contracts/Data")]
    public class DSMessageDeliveryFault : DisplayServiceFault
    {
        #region CONSTRUCTOR(S)
        public DSMessageDeliveryFault() : base() { }

        public DSMessageDeliveryFault(int errorCode, string strExtendedMessage)
            : base(errorCode, strExtendedMessage)
        {
        }

        /// <summary>
        /// The list is stored as passed, while the other constructors leave DeliveryDetails null.
        /// </summary>
        public DSMessageDeliveryFault(int errorCode, string strExtendedMessage, List<MessageDeliveryDetails> details)
            : base(errorCode, strExtendedMessage)
        {
            DeliveryDetails = details;
        }
        #endregion

        #region PROPERTIES

        [DataMember]
        public List<MessageDeliveryDetails> DeliveryDetails { get; set; }
        #endregion

        public override string ToString()
        {
            StringBuilder holder = new StringBuilder();
            // Any exception while formatting is ignored, and whatever text was built up to that
            // point is returned.
            try
            {
                holder.AppendFormatSafe("{0}, ", base.ToString());
                // A null or empty list adds nothing, so the output is just the base text followed
                // by ", ".
                if (DeliveryDetails != null && DeliveryDetails.Count > 0)
                {
                    holder.AppendFormatSafe("DeliveryDetails: {0}, ", DeliveryDetails.Log());
                }
            }
            catch { }
            return holder.ToString();
        }
    }
}
