/*
 * Nozzle segment handling; ForceAssignment is the only choice besides Undefined.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum NozzleOnSegmentHandling
    {
        Undefined = 0,
        ForceAssignment = 1,
    }
}
