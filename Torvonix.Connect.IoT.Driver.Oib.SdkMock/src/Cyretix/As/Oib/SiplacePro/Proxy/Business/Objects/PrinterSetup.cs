/*
 * Printer setup object that adds no members to its ObjectBase base.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class PrinterSetup:Architecture.BaseClasses.ObjectBase
    {   

    }
}
