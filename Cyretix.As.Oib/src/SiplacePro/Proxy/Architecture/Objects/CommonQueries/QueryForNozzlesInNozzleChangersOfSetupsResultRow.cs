using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNozzlesInNozzleChangersOfSetupsResultRow.
    /// </summary>
    public class QueryForNozzlesInNozzleChangersOfSetupsResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Pairs one nozzle type with one setup and records whether the nozzle is fixed.
        /// </summary>
        internal QueryForNozzlesInNozzleChangersOfSetupsResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNozzlesInNozzleChangersOfSetupsResultRow row, Session session)
            : base(session)
        {
            // Both identities are resolved with true as the second argument.
            NozzleTypeIdentity = GetIdentity(row.NozzleTypeIdentity, true);
            SetupIdentity = GetIdentity(row.SetupIdentity, true);
            // The flag is copied directly and logs as True or False.
            NozzleIsFixed = row.NozzleIsFixed;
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
        /// Gets a value indicating whether [nozzle is fixed].
        /// </summary>
        /// <value><c>true</c> if [nozzle is fixed]; otherwise, <c>false</c>.</value>
        public bool NozzleIsFixed { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Produces "Name: 'value'," fragments, each ending with a comma.
            StringBuilder builder = new StringBuilder();
            // Formatting errors are swallowed, and the partial text is returned.
            try
            {
                builder.AppendFormatSafe("NozzleTypeIdentity: '{0}',", NozzleTypeIdentity);
                builder.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
                builder.AppendFormatSafe("NozzleIsFixed: '{0}',", NozzleIsFixed);
            }
            catch
            {

            }
            return builder.ToString();
        }
        #endregion
    }
}
