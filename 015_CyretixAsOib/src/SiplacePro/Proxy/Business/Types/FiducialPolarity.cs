/*
 * Polarity choices; Undefined is 2, so default(FiducialPolarity) is Dark.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum FiducialPolarity
    {
        Dark = 0,
        Light = 1,
        Undefined = 2
    }
}
