/*
 * Feeder generations; Standard is zero and therefore the default value.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum FeederGeneration
    {
        Standard = 0,
        XSeries = 1,
        ESeries = 2
    }
}
