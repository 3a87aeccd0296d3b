/*
 * Restriction rule actions; Exclude is zero and therefore the default.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum OptRestrictionRuleAction
    {
        Exclude = 0,
        Bind = 1
    }
}
