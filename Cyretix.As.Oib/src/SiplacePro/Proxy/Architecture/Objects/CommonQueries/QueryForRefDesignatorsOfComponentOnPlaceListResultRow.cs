/*
 * Holds one reference designator string taken directly from the contract row.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForRefDesignatorsOfComponentOnPlaceListResultRow : CommonQueryResultBase
    {
        internal QueryForRefDesignatorsOfComponentOnPlaceListResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForRefDesignatorsOfComponentOnPlaceListResultRow row, Session session)
            : base(session)
        {
            // The string is copied as is, with no trimming or null check, so a null designator
            // prints as an empty value.
            ReferenceDesignator = row.ReferenceDesignator;
        }
        public string ReferenceDesignator { get; private set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ReferenceDesignator: '{0}',", ReferenceDesignator);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
