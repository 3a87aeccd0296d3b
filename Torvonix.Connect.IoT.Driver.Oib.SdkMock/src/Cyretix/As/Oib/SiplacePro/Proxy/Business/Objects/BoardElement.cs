/*
 * Pairs a board object with the side that is produced.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class BoardElement : ObjectBase
    {
        public Board Board { get; set; }

        /// <summary>
        /// Fully qualified because the simple name BoardSide here would resolve to the BoardSide
        /// class declared in this namespace.
        /// </summary>
        public Business.Types.BoardSide BoardSideProduced { get; set; }
    }
}
