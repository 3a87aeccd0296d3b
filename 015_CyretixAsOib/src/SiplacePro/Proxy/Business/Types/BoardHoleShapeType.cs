/*
 * Board hole shapes; Circular is the only defined shape besides the zero Undefined value.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum BoardHoleShapeType
    {
        Undefined = 0,
        Circular = 1
    }
}
