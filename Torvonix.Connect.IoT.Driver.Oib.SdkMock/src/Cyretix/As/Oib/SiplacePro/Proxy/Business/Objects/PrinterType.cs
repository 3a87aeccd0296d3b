/*
 * Printer type object with no members beyond ObjectBase, referenced by Printer.Type.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class PrinterType : ObjectBase
    {
    }
}
