using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Result table element for query QueryBoardForCompWithCompShapeAndQuantityPG
    /// </summary>
    public class QueryBoardForCompWithCompShapeAndQuantityResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Internal constructor, constructor is called by <see cref="QueryBoardForCompWithCompShapeAndQuantity"/>
        /// </summary>
        internal QueryBoardForCompWithCompShapeAndQuantityResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardForCompWithCompShapeAndQuantityResultRow row, Session session) : base(session)
        {
            // Both identities are resolved the same way from the server row.
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            // Placements are split by rotation. For example, a component placed at 0°, 180° and
            // 90° gives 2 default and 1 alternative. Both values are copied unchanged.
            CountAlternativeComponent = row.CountAlternativeComponent;
            CountDefaultComponent = row.CountDefaultComponent;
        }

        /// <summary>
        /// Return  Component identity
        /// </summary>
        public Identity ComponentIdentity
        {
            get;
            // Private setters mean the values are fixed after construction.
            private set;
        }
        
        /// <summary>
        /// Return  Component Shape identity
        /// </summary>
        public Identity ComponentShapeIdentity
        {
            get; 
            private set; 
        }
        
        /// <summary>
        /// Return  Number of placements when rotated by 0, 180 or 360 degrees
        /// </summary>
        public int CountDefaultComponent
        {
            get;
            private set;
        }

        /// <summary>
        /// Return  Number of placements when rotated by non-default rotations, e.g., 90 or 270 degrees
        /// </summary>
        public int CountAlternativeComponent
        {
            get;
            private set;
        }

        /// <summary>
        /// Prints the elements of the result
        /// </summary>
        public override string ToString()
        {
            var b = new StringBuilder();
            // Exceptions while formatting are swallowed, so ToString never throws.
            try
            {
                b.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
            }
            catch
            {
                // ignored
            }

            return b.ToString();
        }
    }
}
