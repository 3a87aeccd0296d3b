/*
 * Two numbered access modes; the create command defaults to Remote.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Enums
{
    public enum AccessType
    {
        Local = 1,
        Remote = 2
    }
}
