using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes
{
    /// <summary>
    /// Attribute to be use in extensions to add supported modes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class SupportedConnectModesAttribute : Attribute
    {

        /// <summary>
        /// ConnectMode array that should contain de ConnectModes that are supported in the extension.
        /// </summary>
        public ConnectMode[] Modes { get; set; }

        /// <summary>
        /// Constructor to add the possible ConnectModes.
        /// </summary>
        /// <param name="values">ConnectModes supported.</param>
        public SupportedConnectModesAttribute(params ConnectMode[] values)
        {
            Modes = values;
        }
    }
}
