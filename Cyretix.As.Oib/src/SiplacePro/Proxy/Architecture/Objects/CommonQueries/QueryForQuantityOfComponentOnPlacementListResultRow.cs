/*
 * Holds one row of component quantity: a shape identity plus separate counts for default and
 * alternative components, copied unchanged.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForQuantityOfComponentOnPlacementListResultRow : CommonQueryResultBase
    {
        internal QueryForQuantityOfComponentOnPlacementListResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForQuantityOfComponentOnPlacementListResultRow row, Session session)
            : base(session)
        {
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            // The two counts are stored independently. No total is kept, so callers add them if
            // they need one.
            CountAlternativeComponent = row.CountAlternativeComponent;
            CountDefaultComponent = row.CountDefaultComponent;
        }
        public Identity ComponentShapeIdentity { get; private set; }
        public int CountAlternativeComponent { get; private set; }
        public int CountDefaultComponent { get; private set; }
        public override string ToString()
        {
            // Default is printed before alternative, the reverse of the constructor's assignment
            // order, e.g. CountDefaultComponent: '4',CountAlternativeComponent: '1',.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb.AppendFormatSafe("CountDefaultComponent: '{0}',", CountDefaultComponent);
                sb.AppendFormatSafe("CountAlternativeComponent: '{0}',", CountAlternativeComponent);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
