using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes
{
    /// <summary>
    /// Attribute to be use in extensions to add supported modes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class SupportedEnableModesAttribute : Attribute
    {

        /// <summary>
        /// EnableMode array that should contain de EnableModes that are supported in the extension.
        /// </summary>
        public EnableMode[] Modes { get; set; }

        /// <summary>
        /// Constructor to add the possible EnableModes.
        /// </summary>
        /// <param name="values">EnableModes supported.</param>
        public SupportedEnableModesAttribute(params EnableMode[] values)
        {
            Modes = values;
        }
    }
}
