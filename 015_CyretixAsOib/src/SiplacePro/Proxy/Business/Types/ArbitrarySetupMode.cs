/*
 * Names the four setup position modes, with ExactPosition as zero and therefore the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum ArbitrarySetupMode
    {
        ExactPosition,
        ArbitraryLevel,
        ArbitraryTrack,
        ArbitraryTrackAndLevel 
    }
}
