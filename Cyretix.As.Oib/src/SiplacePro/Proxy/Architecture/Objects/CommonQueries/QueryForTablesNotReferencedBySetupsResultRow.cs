/*
 * Holds one table identity, resolved through GetIdentity from the contract row.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForTablesNotReferencedBySetupsResultRow : CommonQueryResultBase
    {
        internal QueryForTablesNotReferencedBySetupsResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForTablesNotReferencedBySetupsResultRow row, Session session)
            : base(session)
        {
            // The only field; ToString prints it as TableIdentity: '…',.
            TableIdentity = GetIdentity(row.TableIdentity, true);
        }
        public Identity TableIdentity { get; private set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("TableIdentity: '{0}',", TableIdentity);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
