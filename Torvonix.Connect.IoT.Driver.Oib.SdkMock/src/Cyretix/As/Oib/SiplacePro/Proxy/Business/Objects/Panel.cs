/*
 * Panel object with a placement list and child panel matrices. Because a matrix holds a panel and
 * a panel holds further matrices, panels can nest to any depth.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class Panel : Architecture.BaseClasses.ObjectBase
    {
        public PlacementList PlacementList { get; set; }

        public DictionaryProxy<string, PanelMatrix> ChildPanels { get; set; }
    }
}
