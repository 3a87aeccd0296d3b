/*
 * Board object made of a top and a bottom side object, each with an omit flag and child panel
 * matrices.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class Board:ObjectBase
    {
        public BoardSide BottomSide { get; set; }

        public BoardSide TopSide { get; set; }
    }
}
