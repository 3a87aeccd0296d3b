/*
 * OmitLocal has the value 2 (1 << 1); None is zero, meaning no link flag.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum FiducialLinkFlags
    {
        None = 0,
        OmitLocal = 1 << 1
    }
}
