/*
 * Feeder setup rule kinds numbered 1 to 4 after Undefined zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum FeederSetupRuleType
    {
        Undefined = 0,
        ExcludeRange = 1,
        IncludeRange = 2,
        AutoSetup = 3,
        MountOffset = 4
    }
}
