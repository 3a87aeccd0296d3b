/*
 * Full snapshot versus delta update, with Snapshot as zero.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Enums
{
    public enum UpdateType
    {
        Snapshot = 0,
        Delta = 1
    }
}
