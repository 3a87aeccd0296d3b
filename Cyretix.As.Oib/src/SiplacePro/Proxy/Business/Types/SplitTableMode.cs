/*
 * Undefined is 0, and the left, right and ignore modes take 1 to 3.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum SplitTableMode
    {
        Undefined,
        UseLeftSide,
        UseRightSide,
        IgnoreSplitLevel
    }
}
