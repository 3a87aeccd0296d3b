/*
 * Board side choices; Default is 3, which is separate from the zero Undefined default value.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum BoardSide
    {
        Undefined = 0,
        Top = 1,
        Bottom = 2,
        Default = 3,
    }
}
