/*
 * Carries the subscription identifier and topic of a pause request as data contract members. Copy
 * does a shallow copy, so the copy shares the same Identifier instance, and ToString formats both
 * fields for logging.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// This structure holds the subscription and topic of a pause request.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Pause
    {
        public Pause() { }

        public Pause(Pause pause)
        {
            Copy(pause);
        }

        public Pause(Identifier identifier, string subscriptionTopic)
        {
            Identifier = identifier;
            SubscriptionTopic = subscriptionTopic;
        }

        [DataMember(Name = "Identifier")]
        public Identifier Identifier { get; set; }

        [DataMember(Name = "SubscriptionTopic")]
        public string SubscriptionTopic { get; set; }

        #region [ Overrides ]
        public void Copy(Pause pause)
        {
            // A null source leaves the current values unchanged, so new Pause(null) keeps both
            // properties null.
            if (pause != null)
            {
                Identifier = pause.Identifier;
                SubscriptionTopic = pause.SubscriptionTopic;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // The Identifier is formatted through its ToString, which returns the id text.
                sb.AppendFormatSafe("Identifier: '{0}',", Identifier);
                sb.AppendFormatSafe("SubscriptionTopic: '{0}',", SubscriptionTopic);
            } catch { }
            return sb.ToString();
        }
        #endregion
    }
}
