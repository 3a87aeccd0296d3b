using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
     /// <summary>
     /// Suspends delivery of notifications and end of subscription messages 
     /// to the event sink until it is resumed. Note that notifications 
     /// are queued up while the subscription is suspended, within the limits 
     /// indicated in the Max Queue Size element, so it is important to 
     /// solve the condition that caused the pause request as soon as possible.
     /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Pause
    {
        #region Constructors

        public Pause(){}

        /// <summary>
        /// Copy constructor. A null source leaves Identifier and SubscriptionTopic null.
        /// </summary>
        public Pause(Pause pause)
        {
            Copy(pause);
        }

        /// <summary>
        /// Targets a single subscription, given by identifier and topic, whose delivery should be
        /// suspended.
        /// </summary>
        public Pause(Identifier identifier, string subscriptionTopic)
        {
            this.Identifier = identifier;
                SubscriptionTopic = subscriptionTopic;
        }
        #endregion

        #region Data Members

        ///<summary>
        /// Gets or sets the Identifier member of the Pause instance.
        ///</summary>  
        ///<value>
        /// A <see cref="Identifier"/> instance that is the value of the member being gotten or set.
        ///</value>
        [DataMember(Name = "Identifier")]
        public Identifier Identifier { get; set; }

        ///<summary>
        /// Gets or sets the SubscriptionTopic member of the Pause instance.
        ///</summary>  
        ///<value>
        /// A <see cref="System.String"/> instance that is the value of the member being gotten or set.
        ///</value>
        [DataMember(Name = "SubscriptionTopic")]
        public string SubscriptionTopic { get; set; }

        #endregion

        #region Implementation

        /// <summary>
        /// Shallow copy that shares the Identifier reference. A null argument is ignored.
        /// </summary>
        public void Copy(Pause pause)
        {
            if (pause != null)
            {
                this.Identifier = pause.Identifier;
                SubscriptionTopic = pause.SubscriptionTopic;
            }
        }

        /// <summary>
        /// The formatting exception is swallowed so that logging a pause request never fails the
        /// call.
        /// </summary>
        public override string ToString()
        {
            var sr = new StringBuilder();
            try
            {
                sr.AppendFormatSafe("Identifier: '{0}',", Identifier);
                sr.AppendFormatSafe("SubscriptionTopic: '{0}',", SubscriptionTopic);
            }
            catch { }
            return sr.ToString();
        }

        #endregion
    }
}
