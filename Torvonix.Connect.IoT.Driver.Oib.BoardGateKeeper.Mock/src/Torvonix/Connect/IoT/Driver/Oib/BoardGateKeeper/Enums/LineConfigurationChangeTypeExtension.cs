using Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.BaseProxy;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Enums
{
    /// <summary>
    /// Flags for line configuration changes.
    /// </summary>
    public enum LineConfigurationChangeType
    {
        /// <summary>
        /// Type is unknown/not supported
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// No changes at all.
        /// Used as flag in the MSE.
        /// </summary>
        None = 0,

        /// <summary>
        /// Change contains a removed conveyor line
        /// Used as flag in the MSE.
        /// </summary>
        LineRemoved = 1,

        /// <summary>
        /// Change contains an added conveyor line
        /// Used as flag in the MSE.
        /// </summary>
        LineAdded = 2,

        /// <summary>
        /// Change contains an update in the line active state.
        /// Used as flag in the MSE.
        /// </summary>
        ActiveState = 4,

        /// <summary>
        /// Change contains an update in the line operation mode.
        /// Used as flag in the MSE.
        /// </summary>
        OperationMode = 8
    }

    internal static class LineConfigurationChangeTypeExtension
    {
        /// <summary>
        /// Unchecked cast: any integer, including flag combinations such as 3 (LineRemoved |
        /// LineAdded), yields a value without validation.
        /// </summary>
        public static LineConfigurationChangeType ToLineConfigurationChangeType(this int value)
        {
            return (LineConfigurationChangeType)value;
        }
        public static LineConfigurationChangeType ToLineConfigurationChangeType(this string value)
        {
            // TryParse resets the out value to default on failure, so unparsable or null text
            // is set back to Unknown afterwards.
            LineConfigurationChangeType ret = LineConfigurationChangeType.Unknown;

            // Accepts names and numeric strings, including comma-separated flag names.
            if (!Enum.TryParse(value, out ret))
                ret = LineConfigurationChangeType.Unknown;

            return ret;
        }
    }
}
