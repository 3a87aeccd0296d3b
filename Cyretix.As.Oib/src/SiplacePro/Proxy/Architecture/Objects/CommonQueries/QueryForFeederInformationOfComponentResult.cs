/*
 * Converts the contract result of a feeder-information query for one component into a
 * session-bound proxy. It resolves the component identity first, then wraps each contract row with
 * the base class's SessionInstance. Its ToString swallows formatting errors.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForFeederInformationOfComponentResult : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForFeederInformationOfComponentResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfComponentResult dc, Session session)
            : base(session)
        {
            // The component is resolved before the loop. A failure here stops construction before
            // any row is wrapped.
            ComponentIdentity = GetIdentity(dc.ComponentIdentity, true);

            this.Rows = new List<QueryForFeederInformationOfComponentResultRow>();
            // Rows keep dc.Rows order. An empty sequence gives an empty list, and a null one
            // throws.
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfComponentResultRow item in dc.Rows)
            {
                this.Rows.Add(new QueryForFeederInformationOfComponentResultRow(item, SessionInstance));
            }
        }

        #endregion

        #region Properties

        public Identity ComponentIdentity { get; }
        
        /// <summary>
        /// Get-only reference over a list whose entries callers can still change.
        /// </summary>
        public List<QueryForFeederInformationOfComponentResultRow> Rows { get; }

        #endregion

        #region System.Object Members

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                // Rows.Log() runs inside the try, so its failure leaves only the component part in
                // the returned text.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch { }

            return sb.ToString();
        }
        
        #endregion
    }
}
