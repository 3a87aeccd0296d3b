/*
 * Holds one row of placed counts per component: the component and shape identities, resolved
 * through GetIdentity, and the placed count copied unchanged from the contract row.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow : CommonQueryResultBase
    {
        internal QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow row, Session session)
            : base(session)
        {
            // Shape is resolved before component here, but ToString prints component first.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            CountPlaced = row.CountPlaced;
        }
        public Identity ComponentIdentity { get; private set; }
        public Identity ComponentShapeIdentity { get; private set; }
        public int CountPlaced { get; private set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Each field becomes a Name: 'value', piece with no separator between pieces. With
            // CountPlaced 3 the text ends in CountPlaced: '3',. Any exception is swallowed and the
            // text built so far is returned.
            try
            {
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
