/*
 * Vacuum levels ordered Low to Full, numbered 0 to 3.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum HighFlowVacLevel
    {
        Low = 0,
        Medium = 1,
        High = 2,
        Full = 3
    }
}
