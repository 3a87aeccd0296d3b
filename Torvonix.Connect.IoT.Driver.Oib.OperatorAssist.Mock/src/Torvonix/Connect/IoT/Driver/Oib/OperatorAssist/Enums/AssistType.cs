/*
 * Two assist categories, with Error as the zero default.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Enums
{
    public enum AssistType
    {
        Error = 0,
        ProcessControl = 1
    }
}
