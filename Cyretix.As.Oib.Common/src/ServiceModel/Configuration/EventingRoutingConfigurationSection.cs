using System.Configuration;
using System.ServiceModel.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>  
    ///     Exposes properties for a routing service configuration.  
    /// </summary>  
    /// <remarks>  
    /// A valid configuration for this section is as follows:
    /// <code> 
    /// <oib>
    ///   <eventingRouting>
    ///     <primaryService description="Primary Notification Manager Service">
    ///       <endpoint address="../Eventing/NotificationManager" binding="basicHttpBinding" bindingConfiguration="notificationManager" contract="Cyretix.As.Oib.EventingInterface.V1x0.Contract.INotificationManager" />
    ///     </primaryService>
    ///   </eventingRouting>
    /// </oib>
    /// </code>
    /// </remarks>  
    public sealed class EventingRoutingConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Name of the section group that must hold this section in the configuration file.
        /// </summary>
        private const string ParentGroup = "oib";
        /// <summary>
        /// Cached separately from the other sections, so each section type opens and keeps its own
        /// Configuration object.
        /// </summary>
        private static System.Configuration.Configuration s_configuration;

        /// <summary>  
        ///     Gets or sets the primary routing service.  
        /// </summary>  
        [ConfigurationProperty("primaryService", IsRequired = true)]
        public RoutingServiceConfigurationElement PrimaryService
        {
            get { return (RoutingServiceConfigurationElement) base["primaryService"]; }
            set { base["primaryService"] = value; }
        }

        /// <summary>  
        ///     Gets configuration section from default "Oib/Eventing/Routing" section definition.  
        /// </summary>  
        public static EventingRoutingConfigurationSection GetSection()
        {
            if (s_configuration == null)
                GetConfig();

            // Either a failed open or a missing or wrongly typed "oib" group gives the caller
            // null, never an exception from here.
            if (s_configuration == null)
                return null;

            var group = s_configuration.GetSectionGroup(ParentGroup) as OibConfigurationGroup;
            return group != null ? group.EventingRouting : null;
        }

        /// <summary>  
        ///     Opens the appropriate configuration file.  
        /// </summary>  
        private static void GetConfig()
        {
            // Web-hosted processes read the site root web.config; others read the executable's
            // configuration file.
            s_configuration = System.Web.Hosting.HostingEnvironment.IsHosted
                ? System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~")
                : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }
    }
}
