using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// The shape of a hole in a board.
    /// </summary>
    public interface IBoardHoleShape
        : IObject
    {
    }
}
