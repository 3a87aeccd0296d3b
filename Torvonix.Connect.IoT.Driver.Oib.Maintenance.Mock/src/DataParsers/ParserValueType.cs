/*
 * Enumerates two value types, DoubleValue and StatusOkNOk, which take the implicit values 0 and 1
 * in declaration order.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.DataParsers
{
    public enum ParserValueType
    {
        DoubleValue,
        StatusOkNOk,
    }
}
