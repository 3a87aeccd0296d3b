/*
 * Undefined is 0, and the three reuse concepts take values 1 to 3.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum SetupReuseConcept
    {
        Undefined,
        PermanentAssembled,
        DataPrepared,
        Floating
    }
}
