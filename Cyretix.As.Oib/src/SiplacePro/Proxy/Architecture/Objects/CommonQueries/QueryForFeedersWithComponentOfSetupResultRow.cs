using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForFeedersWithComponentOfSetupResultRow.
    /// </summary>
    public class QueryForFeedersWithComponentOfSetupResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Locates one component on a feeder, giving its station and table identities and its
        /// track, division, tower and level numbers.
        /// </summary>
        internal QueryForFeedersWithComponentOfSetupResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeedersWithComponentOfSetupResultRow row, Session session)
            : base(session)
        {
            // The shape identity is the only identity here resolved with false. All the others
            // pass true, so keep these arguments distinct when editing.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, false);
            // The component, feeder, station and table identities all use true.
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            FeederIdentity = GetIdentity(row.FeederIdentity, true);
            StationIdentity = GetIdentity(row.StationIdentity, true);
            TableIdentity = GetIdentity(row.TableIdentity, true);
            // The four position numbers are copied unchecked. Zero or negative values pass through
            // unchanged.
            Track = row.Track;
            Division = row.Division;
            Tower = row.Tower;
            Level = row.Level;
        }
        #region public
        /// <summary>
        /// Gets the component identity.
        /// </summary>
        /// <value>The component identity.</value>
        public Identity ComponentIdentity { get; }
        /// <summary>
        /// Gets the component shape identity.
        /// </summary>
        /// <value>The component shape identity.</value>
        public Identity ComponentShapeIdentity { get; }
        /// <summary>
        /// Gets the feeder identity.
        /// </summary>
        /// <value>The feeder identity.</value>
        public Identity FeederIdentity { get; }
        /// <summary>
        /// Gets the station identity.
        /// </summary>
        /// <value>The station identity.</value>
        public Identity StationIdentity { get; }
        /// <summary>
        /// Gets the table identity.
        /// </summary>
        /// <value>The table identity.</value>
        public Identity TableIdentity { get; }
        /// <summary>
        /// Gets the track.
        /// </summary>
        /// <value>The track.</value>
        public int Track { get; }
        /// <summary>
        /// Gets the division.
        /// </summary>
        /// <value>The division.</value>
        public int Division { get; }
        /// <summary>
        /// Gets the tower.
        /// </summary>
        /// <value>The tower.</value>
        public int Tower { get; }
        /// <summary>
        /// Gets the level.
        /// </summary>
        /// <value>The level.</value>
        public int Level { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Fields are logged in constructor order, starting with the shape identity. Each
            // fragment ends with a comma, such as "Track: '12',".
            StringBuilder builder = new StringBuilder();
            // If any format call throws, the remaining fields are dropped and the partial text is
            // returned.
            try
            {
                builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builder.AppendFormatSafe("FeederIdentity: '{0}',", FeederIdentity);
                builder.AppendFormatSafe("StationIdentity: '{0}',", StationIdentity);
                builder.AppendFormatSafe("TableIdentity: '{0}',", TableIdentity);
                builder.AppendFormatSafe("Track: '{0}',", Track);
                builder.AppendFormatSafe("Division: '{0}',", Division);
                builder.AppendFormatSafe("Tower: '{0}',", Tower);
                builder.AppendFormatSafe("Level: '{0}',", Level);
            }
            catch
            {

            }
            return builder.ToString();
        }
        #endregion
    }
}
