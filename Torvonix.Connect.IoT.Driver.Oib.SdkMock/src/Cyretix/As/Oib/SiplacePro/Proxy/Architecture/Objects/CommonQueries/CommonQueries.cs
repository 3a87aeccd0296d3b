/*
 * Wraps a session and sends three named query requests. Each request passes an identity's FullPath
 * and types the reply as a matching result object. The session is fixed at construction and shared
 * by all three calls, so nothing goes over the session until one of the query methods runs.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class CommonQueries
    {
        private readonly Session _session;

        public Session SessionInstance => _session;

        /// <summary>
        /// Only code in this assembly can construct it. A null session is stored unchecked and only
        /// throws at the first query call.
        /// </summary>
        internal CommonQueries(Session session)
        {
            _session = session;
        }

        /// <summary>
        /// A null identity throws before any request is sent, because FullPath is read first.
        /// </summary>
        public QuerySetupsForLineResult QuerySetupsForLine(Identity lineIdentity)
        {
            return _session.Request<QuerySetupsForLineResult>("CommonQueries/QuerySetupsForLine", lineIdentity.FullPath);
        }

        public QueryForBoardAttributesOfRecipeResult QueryForBoardAttributesOfRecipe(Identity recipeIdentity)
        {
            return _session.Request<QueryForBoardAttributesOfRecipeResult>("CommonQueries/QueryForBoardAttributesOfRecipe", recipeIdentity.FullPath);
        }

        public QueryJobsForLineResult QueryJobsForLine(Identity lineIdentity)
        {
            return _session.Request<QueryJobsForLineResult>("CommonQueries/QueryJobsForLine", lineIdentity.FullPath);
        }
    }
}
