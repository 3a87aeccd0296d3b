using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Result table element for query QueryBoardForComponentsWithCoplanarityPG
    /// </summary>
    public class QueryBoardForComponentsWithCoplanarityResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Internal constructor, constructor is called by <see cref="QueryBoardForComponentsWithCoplanarity"/>
        /// </summary>
        internal QueryBoardForComponentsWithCoplanarityResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardForComponentsWithCoplanarityResultRow row, Session session) : base(session)
        {
            // Each row carries only the component identity, taken from the server row.
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
        }

        /// <summary>
        /// Return  Component identity
        /// </summary>
        public Identity ComponentIdentity
        {
            // This is a get-only auto-property, so it can be assigned only in the constructor.
            get;
        }

        /// <summary>
        /// Prints the elements of the result
        /// </summary>
        public override string ToString()
        {
            var b = new StringBuilder();
            // Errors while formatting are swallowed. ToString never throws and may return an empty
            // string.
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
