/*
 * Restriction rule states numbered 0 to 3, with Undefined zero as the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum OptRestrictionRuleStatus
    {
        Undefined = 0,
        Ok = 1,
        Invalide = 2,
        Conflict = 3
    }
}
