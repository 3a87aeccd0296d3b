using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
	/// <summary>
    /// Subscription configuration element
	/// </summary>
	public class SubscriptionConfigurationElement : ConfigurationElement
	{
        /// <summary>
        /// Gets or sets the subscription topic.
        /// </summary>
        /// <value>The subscription topic.</value>
        [ConfigurationProperty("subscriptionTopic", DefaultValue = "", IsRequired = true)]
        public string SubscriptionTopic
        {
            // Required, so a subscription element without this attribute fails validation when
            // loaded. The empty default is never used.
            get { return (string)this["subscriptionTopic"]; }
            set { this["subscriptionTopic"] = value; }
        }
	}
}
