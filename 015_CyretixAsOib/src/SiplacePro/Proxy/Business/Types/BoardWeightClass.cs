/*
 * Board weight class; Heavy is the only value besides the zero Undefined value.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum BoardWeightClass
    {
        Undefined = 0,

        Heavy = 1
    }
}
