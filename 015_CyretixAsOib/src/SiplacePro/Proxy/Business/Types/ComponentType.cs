/*
 * Component type marker; Led is the only value besides the zero Undefined value.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum ComponentType
    {
        Undefined = 0,
        Led = 1
    }
}
