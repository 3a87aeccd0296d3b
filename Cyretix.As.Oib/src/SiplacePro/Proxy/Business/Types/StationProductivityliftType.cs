/*
 * None is 0, the default value; Type1 is 1, the only other member.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum StationProductivityliftType
    {
        None,
        Type1
    }
}
