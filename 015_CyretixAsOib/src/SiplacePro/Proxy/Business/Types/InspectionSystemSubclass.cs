/*
 * Inspection system subclass; SolderPasteInspectionMachine is the only value besides Undefined
 * zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum InspectionSystemSubclass
    {
        Undefined = 0,
        SolderPasteInspectionMachine = 1
    }
}
