/*
 * Forced fiducial count; each value equals its count, either three or four.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum EnforcedFiducialCount
    {
        Undefined = 0,
        Three = 3,
        Four = 4
    }
}
