using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class CommonQueries
    {
        private readonly Session _session;

        public Session SessionInstance => _session;

        internal CommonQueries(Session session)
        {
            _session = session;
        }

        public QuerySetupsForLineResult QuerySetupsForLine(Identity lineIdentity)
        {
            throw new NotImplementedException("CommonQueries/QuerySetupsForLine");
        }

        public QueryForBoardAttributesOfRecipeResult QueryForBoardAttributesOfRecipe(Identity recipeIdentity)
        {
            throw new NotImplementedException("CommonQueries/QueryForBoardAttributesOfRecipe");
        }

        public QueryJobsForLineResult QueryJobsForLine(Identity lineIdentity)
        {
            throw new NotImplementedException("CommonQueries/QueryJobsForLine");
        }
    }
}
