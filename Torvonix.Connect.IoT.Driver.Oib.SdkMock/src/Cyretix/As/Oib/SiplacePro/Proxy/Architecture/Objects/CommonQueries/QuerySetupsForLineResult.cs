/*
 * Result of the setups-for-line query: the queried line plus one row per setup.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QuerySetupsForLineResult : CommonQueryResultBase
    {
        public Identity LineIdentity { get; }

        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public List<QuerySetupsForLineResultRow> Rows { get; set; }
    }
}
