/*
 * Undef is 0, the default value; One through Sirio take 1 to 4.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum SWPlatform
    {
        Undef,
        One,
        Two,
        Three,
        Sirio
    }
}
