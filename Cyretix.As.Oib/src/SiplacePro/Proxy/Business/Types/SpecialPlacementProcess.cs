/*
 * SnapIn is pinned to 4, so no member has 3, and Value03015 is 5, Spring 6, Touchless 7 and Clinch
 * 8.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum SpecialPlacementProcess
    {
        Standard,
        Value0201,
        Value01005,
        SnapIn = 4,
        Value03015,
        Spring,
        Touchless,
        Clinch
    }
}
