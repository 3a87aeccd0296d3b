using System;
using www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Enums
{
    /// <summary>
    /// The different operation modes supported by the BoardGatekeeper API.
    /// </summary>
    public enum OperationMode
    {
        /// <summary>
        /// The operation mode is unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The Notification operation mode.
        /// </summary>
        Notification = 0x00000000,

        /// <summary>
        /// The Interlocking operation mode
        /// </summary>
        Interlocking = 0x00000001
    }

    internal static class OperationModeExtension
    {
        /// <summary>
        /// Unchecked cast: numbers outside the defined modes are returned as is, not mapped to
        /// Unknown.
        /// </summary>
        public static OperationMode ToOperationMode(this int value)
        {
            return (OperationMode)value;
        }
        /// <summary>
        /// The gate keeper's line mode, by its number: Online gives Notification, PartiallyOnline
        /// gives Interlocking.
        /// </summary>
        public static OperationMode ToOperationMode(this EnumOperationMode value)
        {
            return ((int)value).ToOperationMode();
        }
        public static OperationMode ToOperationMode(this string value)
        {
            // On failed parse TryParse writes default, so null or unmatched text is set
            // back to Unknown afterwards.
            OperationMode ret = OperationMode.Unknown;

            if (!Enum.TryParse(value, out ret))
                ret = OperationMode.Unknown;

            return ret;
        }
    }
}
