/*
 * Carries the result of the board-attributes query for a recipe: the recipe's identity and a
 * settable list of result rows.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForBoardAttributesOfRecipeResult : CommonQueryResultBase
    {
        public Identity RecipeIdentity { get; }

        public List<QueryForBoardAttributesOfRecipeResultRow> Rows { get; set; }
    }
}
