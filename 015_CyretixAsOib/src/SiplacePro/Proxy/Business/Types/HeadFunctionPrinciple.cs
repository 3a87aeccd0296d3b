/*
 * Holds three head enums: the function principle, the operation mode and the per-step identifiers,
 * each with Undefined as zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum HeadFunctionPrinciple
    {
        Undefined = 0,
        CollectNPlace = 1,
        PickNPlace = 2,
        Gangpick = 3,
        CollectNPickNPlace = 4
    }

    public enum HeadOperationMode
    {
        Undefined = 0,
        RotateOnStarAxis = 1,
        PickAndPlace = 2
    }

    /// <summary>
    /// Step identifiers run consecutively from Startend (1) to Newhalfcycle (11).
    /// </summary>
    public enum HeadStepId
    {
        Undefined = 0,
        Startend = 1,
        Place = 2,
        Move = 3,
        Pick = 4,
        Vision = 5,
        Inkspot = 6,
        Pcbfiducial = 7,
        Localfid = 8,
        Nozzlechange = 9,
        Newcycle = 10,
        Newhalfcycle = 11
    }
}
