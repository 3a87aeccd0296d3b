/*
 * Nozzle measuring modes; Disabled is zero and therefore the default value.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum NozzleMeasureMode
    {
        Disabled = 0,
        Enabled = 1,
        Check = 2
    }
}
