/*
 * Declares an internal class that holds no state and has only a parameterless constructor.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    internal class PackageMap
    {
        public PackageMap()
        {
        }
    }
}
