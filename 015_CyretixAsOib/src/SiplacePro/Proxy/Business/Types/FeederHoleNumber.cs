/*
 * Feeder hole selection; Count is 3, one past the last hole.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum FeederHoleNumber
    {
        Undefined = 0,
        HoleOne = 1,
        HoleTwo = 2,
        Count = 3
    }
}
