/*
 * Describes one row of the board-attributes query: the board and setup identities, plus side and
 * conveyor lane values.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForBoardAttributesOfRecipeResultRow : CommonQueryResultBase
    {
        public Identity BoardIdentity { get; set; }
        /// <summary>
        /// Has no setter, so unlike its neighbours it cannot be filled by an object initializer.
        /// </summary>
        public Identity SetupIdentity { get; }

        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide BoardSide { get; set; }
        public ConveyorLaneType ConveyorLaneType { get; set; }
    }
}
