/*
 * Sigma_3 is pinned to 3, which leaves 1 and 2 unnamed; Undefined is 0.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum StandardDeviationClass
    {
        Undefined,
        Sigma_3 = 3
    }
}
