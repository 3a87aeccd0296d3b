/*
 * Restriction rule sub-targets run from All (1) to ConstantTable (11); 5 is not defined, and Count
 * (12) is one past the last target.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum OptRestrictionRuleSubTarget
    {
        Undefined = 0,

        All = 1,

        PlacementareaFront = 2,

        PlacementareaBack = 3,

        LocationFrontRight = 4,

        LocationFrontLeft = 6,

        LocationBackRight = 7,

        LocationBackLeft = 8,

        RightSide = 9,

        LeftSide = 10,

        ConstantTable = 11,

        Count = 12
    }
}
