/*
 * The members are separate powers of two, so OmitSegment combined with FixedNozzle gives 3.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum SegmentInfo
    {
        Undefined = 0,
        OmitSegment = 1 << 0,
        FixedNozzle = 1 << 1,
        FixedDisassembled = 1 << 2,
    }
}
