/*
 * Holds one nozzle type identity for the component, resolved through GetIdentity.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryNozzlesForComponentResultRow : CommonQueryResultBase
    {
        internal QueryNozzlesForComponentResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryNozzlesForComponentResultRow row, Session session)
            : base(session)
        {
            // The only field; each row corresponds to one nozzle type entry returned.
            NozzleTypeIdentity = GetIdentity(row.NozzleTypeIdentity, true);
        }
        public Identity NozzleTypeIdentity { get; private set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("NozzleTypeIdentity: '{0}',", NozzleTypeIdentity);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
