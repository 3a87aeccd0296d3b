using System;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes
{
    /// <summary>
    /// Attribute to be use in extension settings to set the configuration key for EnableMode configuration.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class EnableModeConfigurationKeyAttribute : Attribute
    {
        /// <summary>
        /// Configuration key for EnableMode configuration.
        /// Default value: 'enableMode'
        /// </summary>
        public string ConfigurationKey { get; set; } = "enableMode";

        /// <summary>
        /// Constructor that sets the configuration Key.
        /// </summary>
        /// <param name="value">The configuration key for EnableMode configuration.</param>
        public EnableModeConfigurationKeyAttribute(string value)
        {
            ConfigurationKey = value;
        }
    }
}
