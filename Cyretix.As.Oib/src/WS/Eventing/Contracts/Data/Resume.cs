using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Resumes delivery of notifications and end of subscription messages to the 
    /// event sink for the duration of the subscription.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Resume
    {
        #region Constructors

        public Resume(){}

        /// <summary>
        /// Copy constructor. A null source leaves both members null, because Copy ignores null.
        /// </summary>
        public Resume(Resume resume)
        {
            Copy(resume);
        }

        /// <summary>
        /// Builds a resume request for one subscription, identified by its Identifier and topic.
        /// </summary>
        public Resume(Identifier identifier, string subscriptionTopic)
        {
            this.Identifier = identifier;
                SubscriptionTopic = subscriptionTopic;
        }
        #endregion

        #region Data Members

        ///<summary>
        /// Gets or sets the Identifier member of the Resume instance.
        ///</summary>  
        ///<value>
        /// A <see cref="Identifier"/> instance that is the value of the member being gotten or set.
        ///</value>
        [DataMember(Name = "Identifier")]
        public Identifier Identifier { get; set; }

        ///<summary>
        /// Gets or sets the SubscriptionTopic member of the Resume instance.
        ///</summary>  
        ///<value>
        /// A <see cref="System.String"/> instance that is the value of the member being gotten or set.
        ///</value>
        [DataMember(Name = "SubscriptionTopic")]
        public string SubscriptionTopic { get; set; }

        #endregion

        #region Implementation

        /// <summary>
        /// Shallow copy: the Identifier reference is shared with the source, not duplicated. A null
        /// source changes nothing.
        /// </summary>
        public void Copy(Resume resume)
        {
            if (resume != null)
            {
                this.Identifier = resume.Identifier;
                SubscriptionTopic = resume.SubscriptionTopic;
            }
        }

        /// <summary>
        /// Identifier is formatted through its ToString, which returns the id string, or empty when
        /// it has no value.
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
