/*
 * Mirror axes; BothXAndY is 3, numerically XAxis plus YAxis, although this is not a Flags enum.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    [ResourceSet("Cyretix.AsPro.SPI.ComponentModel.Resources.Strings")]
    public enum MirrorType
    {
        None = 0,
        XAxis = 1,
        YAxis = 2,
        BothXAndY = 3
    }
}
