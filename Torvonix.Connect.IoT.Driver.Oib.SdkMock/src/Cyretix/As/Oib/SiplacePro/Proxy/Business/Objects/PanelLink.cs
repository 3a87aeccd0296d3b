/*
 * Points at a panel position: a board element index, a board side, a panel matrix and the column
 * and row within it.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class PanelLink : Architecture.BaseClasses.ObjectBase
    {
        public int BoardElementIndex { get; set; }

        /// <summary>
        /// Resolves to this namespace's BoardSide class, not the Business.Types one, because
        /// enclosing-namespace types are found before using directives.
        /// </summary>
        public BoardSide BoardSide { get; set; }

        public PanelMatrix PanelMatrix { get; }

        public int PanelMatrixColumn { get; private set; }

        public int PanelMatrixRow { get; private set; }
    }
}
