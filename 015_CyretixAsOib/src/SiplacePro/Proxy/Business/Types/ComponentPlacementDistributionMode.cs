/*
 * Placement distribution mode; BothPlacementAreasIdentical is the only choice besides Undefined.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum ComponentPlacementDistributionMode
    {
        Undefined = 0,
        BothPlacementAreasIdentical = 1
    }
}
