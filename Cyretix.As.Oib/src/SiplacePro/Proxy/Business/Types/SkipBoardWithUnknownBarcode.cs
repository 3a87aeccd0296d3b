/*
 * None is 0, the default value; the other two choose where the PCB moves.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum SkipBoardWithUnknownBarcode
    {
        None,
        MovePcbToOutputConveyor,
        MovePcbToEndOfLine
    }
}
