/*
 * Input board interlock actions numbered 0 to 3, with Print as the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum InputBoardInterlockFeatureAction
    {
        Print = 0,
        Pass = 1,
        Hold = 2,
        CheckNext = 3
    }
}
