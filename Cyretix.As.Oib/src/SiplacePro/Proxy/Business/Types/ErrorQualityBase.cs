/*
 * Error quality grade; Good is zero, so a default value reads as Good.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum ErrorQualityBase
    {
        Good = 0,
        Bad = 1
    }
}
