/*
 * One side of a board: an omit flag and its child panel matrices, keyed by string in a
 * DictionaryProxy.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class BoardSide : Architecture.BaseClasses.ObjectBase
    {
        public bool Omit { get; set; }

        public DictionaryProxy<string, PanelMatrix> ChildPanels { get; set; }
    }
}
