using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNozzlesInHeadsOfSetupsResultRow.
    /// </summary>
    public class QueryForNozzlesInHeadsOfSetupsResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Pairs one nozzle type with one setup. Unlike the changer row, there is no fixed flag.
        /// </summary>
        internal QueryForNozzlesInHeadsOfSetupsResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNozzlesInHeadsOfSetupsResultRow row, Session session)
            : base(session)
        {
            // Both identities pass true to GetIdentity.
            NozzleTypeIdentity = GetIdentity(row.NozzleTypeIdentity, true);
            SetupIdentity = GetIdentity(row.SetupIdentity, true);
        }
        #region public
        /// <summary>
        /// Gets the nozzle type identity.
        /// </summary>
        /// <value>The nozzle type identity.</value>
        public Identity NozzleTypeIdentity { get; }
        /// <summary>
        /// Gets the setup identity.
        /// </summary>
        /// <value>The setup identity.</value>
        public Identity SetupIdentity { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Each field yields a fragment ending with a comma.
            StringBuilder builder = new StringBuilder();
            // An exception during formatting is discarded, and the partial text is returned.
            try
            {
                builder.AppendFormatSafe("NozzleTypeIdentity: '{0}',", NozzleTypeIdentity);
                builder.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
            }
            catch
            {

            }
            return builder.ToString();
        }
        #endregion
    }
}
