/*
 * Operator choices for pickup place Y, numbered 1 to 5 after Undefined.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum OperatorPickUpPlaceY
    {
        Undefined = 0,
        L = 1,
        Le = 2,
        E = 3,
        Ge = 4,
        G = 5
    }
}
