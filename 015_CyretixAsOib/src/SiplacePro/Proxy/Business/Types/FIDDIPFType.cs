/*
 * Mark kinds from Fiducial (1) to WaferCarrier (7), with Undefined zero as the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum FIDDIPFType
    {
        Undefined = 0,

        Fiducial = 1,

        Inkspot = 2,
        Pocket = 3,
        DetectionInkspot = 4,
        PcbBarcode = 5,
        Edge = 6,
        WaferCarrier = 7
    }
}
