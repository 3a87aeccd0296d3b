/*
 * Undefined is 0 and Default is 1, so Type1 is 2 and Type2 is 3.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum StaticSupportPinPickerTypeTravelRangeSelector
    {
        Undefined,
        Default,
        Type1,
        Type2
    }
}
