/*
 * Wraps the data-contract results of the common queries in session-bound proxy objects, with one
 * pair of classes per query: a result class and a row class. Most result classes first convert the
 * query's subject identity with the base class GetIdentity. Every result constructor then walks
 * the contract's Rows in order and builds one proxy row per contract row, passing each the
 * SessionInstance held by the result. Row constructors convert their own identities the same way,
 * so a result and its rows share one session. Every ToString builds a string of comma-terminated
 * "Name: 'value'," entries and swallows any exception raised while formatting.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    using Cyretix.As.Oib.Common.Utilities;
    using System.Collections.Generic;
    using System.Text;
    /// <summary>
    /// Row of the recipes-for-setups query, pairing one recipe identity with one setup identity
    /// from the contract row.
    /// </summary>
    public class QueryRecipesForSetupsResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Converts both contract identities with GetIdentity and the true flag. The recipe is
        /// converted before the setup, so if the first call throws, the setup is never read and no
        /// row object exists.
        /// </summary>
        internal QueryRecipesForSetupsResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForSetupsResultRow row, Session session) : 
                base(session)
        {
            this.RecipeIdentity = this.GetIdentity(row.RecipeIdentity, true);
            this.SetupIdentity = this.GetIdentity(row.SetupIdentity, true);
        }
        public Identity SetupIdentity { get; }
        public Identity RecipeIdentity { get; }
        /// <summary>
        /// Logs the setup before the recipe, which is the reverse of the constructor's order. Each
        /// entry ends with a comma and nothing else, so entries run together in the output.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
            }
            catch
            {

            }
            // This line is also reached after a swallowed exception. The string then holds only
            // the entries appended before the failure, or is empty if the first append failed.
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the recipes-for-setups query. Unlike the other result classes here, it converts no
    /// subject identity and holds only the row list.
    /// </summary>
    public class QueryRecipesForSetupsResult : CommonQueryResultBase
    {
        internal QueryRecipesForSetupsResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForSetupsResult dc, Session session) : base(session)
        {
            // Rows starts empty and follows the contract's order. An empty dc.Rows gives an empty
            // list rather than null. A null dc.Rows makes the foreach throw, so the constructor
            // fails.
            this.Rows = new List<QueryRecipesForSetupsResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForSetupsResultRow row in dc.Rows)
            {
                // Passes this.SessionInstance from the base class rather than the session
                // parameter. Each row is therefore bound to whatever session the result holds once
                // base(session) has run.
                this.Rows.Add(new QueryRecipesForSetupsResultRow(row, this.SessionInstance));
            }

        }
        /// <summary>
        /// The property is get-only, but the List it returns is still mutable. Callers can add,
        /// remove or reorder rows after construction, and ToString reflects those changes.
        /// </summary>
        public List<QueryRecipesForSetupsResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // The whole row list goes through the Log extension as one value, inside a single
                // pair of quotes.
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the trays-for-feeder query. It carries only a tray reserve type identity.
    /// </summary>
    public class QueryTraysForFeederResultRow : CommonQueryResultBase
    {
        internal QueryTraysForFeederResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryTraysForFeederResultRow row, Session session) : 
                base(session)
        {
            // This is the only field in the row, converted with the true flag like most identities
            // in this file.
            this.TrayReserveTypeIdentity = this.GetIdentity(row.TrayReserveTypeIdentity, true);
        }
        public Identity TrayReserveTypeIdentity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("TrayReserveTypeIdentity: '{0}',", this.TrayReserveTypeIdentity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the trays-for-feeder query. It holds the feeder identity the query was about, plus
    /// the rows returned for it.
    /// </summary>
    public class QueryTraysForFeederResult : CommonQueryResultBase
    {
        internal QueryTraysForFeederResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryTraysForFeederResult dc, Session session) : base(session)
        {
            // The feeder identity is converted before Rows is created. If this call throws,
            // construction stops before any row is built.
            this.FeederIdentity = this.GetIdentity(dc.FeederIdentity, true);
            this.Rows = new List<QueryTraysForFeederResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryTraysForFeederResultRow row in dc.Rows)
            {
                // Each contract row becomes one proxy row in the same position. Duplicate contract
                // rows produce duplicate proxy rows, with no filtering.
                this.Rows.Add(new QueryTraysForFeederResultRow(row, this.SessionInstance));
            }

        }
        public Identity FeederIdentity { get; }
        public List<QueryTraysForFeederResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // The feeder and the rows share one try block. If formatting the feeder throws,
                // the row list is never appended.
                sb.AppendFormatSafe("FeederIdentity: '{0}',", this.FeederIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the stations-of-setups-for-component query. It ties a recipe, a setup and a station
    /// together.
    /// </summary>
    public class QueryStationsOfSetupsForComponentResultRow : CommonQueryResultBase
    {
        internal QueryStationsOfSetupsForComponentResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryStationsOfSetupsForComponentResultRow row, Session session) : 
                base(session)
        {
            // The three identities are converted in recipe, setup, station order, which matches
            // both the property declarations and the ToString order.
            this.RecipeIdentity = this.GetIdentity(row.RecipeIdentity, true);
            this.SetupIdentity = this.GetIdentity(row.SetupIdentity, true);
            this.StationIdentity = this.GetIdentity(row.StationIdentity, true);
        }
        public Identity RecipeIdentity { get; }
        public Identity SetupIdentity { get; }
        public Identity StationIdentity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                sb.AppendFormatSafe("StationIdentity: '{0}',", this.StationIdentity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the stations-of-setups-for-component query. It keeps the component identity beside
    /// the rows found for it.
    /// </summary>
    public class QueryStationsOfSetupsForComponentResult : CommonQueryResultBase
    {
        internal QueryStationsOfSetupsForComponentResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryStationsOfSetupsForComponentResult dc, Session session) : base(session)
        {
            // The component identity is converted first, so a failure here prevents any row from
            // being built.
            this.ComponentIdentity = this.GetIdentity(dc.ComponentIdentity, true);
            this.Rows = new List<QueryStationsOfSetupsForComponentResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryStationsOfSetupsForComponentResultRow row in dc.Rows)
            {
                // Rows are built one by one. An exception from one row's conversion ends the
                // constructor with no result object.
                this.Rows.Add(new QueryStationsOfSetupsForComponentResultRow(row, this.SessionInstance));
            }

        }
        public Identity ComponentIdentity { get; }
        public List<QueryStationsOfSetupsForComponentResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
                // The component entry comes first, then the rows rendered by Log, both inside the
                // same try block.
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the stations-for-line query. It carries a single station identity.
    /// </summary>
    public class QueryStationsForLineResultRow : CommonQueryResultBase
    {
        internal QueryStationsForLineResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryStationsForLineResultRow row, Session session) : 
                base(session)
        {
            // This is the only conversion in the row and uses the true flag.
            this.StationIdentity = this.GetIdentity(row.StationIdentity, true);
        }
        public Identity StationIdentity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("StationIdentity: '{0}',", this.StationIdentity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the stations-for-line query. It holds the line identity and one row per station
    /// returned.
    /// </summary>
    public class QueryStationsForLineResult : CommonQueryResultBase
    {
        internal QueryStationsForLineResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryStationsForLineResult dc, Session session) : base(session)
        {
            // The line identity is converted before the row list exists.
            this.LineIdentity = this.GetIdentity(dc.LineIdentity, true);
            this.Rows = new List<QueryStationsForLineResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryStationsForLineResultRow row in dc.Rows)
            {
                // Contract order is kept, so position in Rows matches position in dc.Rows.
                this.Rows.Add(new QueryStationsForLineResultRow(row, this.SessionInstance));
            }

        }
        public Identity LineIdentity { get; }
        public List<QueryStationsForLineResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // The line is logged first. If it throws, the rows are skipped because they share
                // the try block.
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the setups-for-line query. It carries only a setup identity.
    /// </summary>
    public class QuerySetupsForLineResultRow : CommonQueryResultBase
    {
        internal QuerySetupsForLineResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QuerySetupsForLineResultRow row, Session session) : 
                base(session)
        {
            // This is the single conversion, with the true flag.
            this.SetupIdentity = this.GetIdentity(row.SetupIdentity, true);
        }
        public Identity SetupIdentity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the setups-for-line query. It keeps the line identity and the setup rows.
    /// </summary>
    public class QuerySetupsForLineResult : CommonQueryResultBase
    {
        internal QuerySetupsForLineResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QuerySetupsForLineResult dc, Session session) : base(session)
        {
            // The line identity is converted ahead of the rows.
            this.LineIdentity = this.GetIdentity(dc.LineIdentity, true);
            this.Rows = new List<QuerySetupsForLineResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QuerySetupsForLineResultRow row in dc.Rows)
            {
                // One proxy row per contract row, each bound to this result's SessionInstance.
                this.Rows.Add(new QuerySetupsForLineResultRow(row, this.SessionInstance));
            }

        }
        public Identity LineIdentity { get; }
        public List<QuerySetupsForLineResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                // The rows are rendered through Log as a single quoted value after the line entry.
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the setups-for-feeder query. Besides the setup identity, it is the only row here that
    /// carries a number.
    /// </summary>
    public class QuerySetupsForFeederResultRow : CommonQueryResultBase
    {
        internal QuerySetupsForFeederResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QuerySetupsForFeederResultRow row, Session session) : 
                base(session)
        {
            this.SetupIdentity = this.GetIdentity(row.SetupIdentity, true);
            // Quantity is a plain int copied from the contract without GetIdentity or any range
            // check. Zero or negative values pass through unchanged.
            this.Quantity = row.Quantity;
        }
        public Identity SetupIdentity { get; }
        public int Quantity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                // Quantity is formatted inside quotes like the identities, so a value of 3 appears
                // between single quotes.
                sb.AppendFormatSafe("Quantity: '{0}',", this.Quantity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the setups-for-feeder query. The subject may be either a feeder or a reserve type,
    /// and both are held in one identity field.
    /// </summary>
    public class QuerySetupsForFeederResult : CommonQueryResultBase
    {
        internal QuerySetupsForFeederResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QuerySetupsForFeederResult dc, Session session) : base(session)
        {
            // The subject identity is converted before any row is built.
            this.FeederOrReserveTypeIdentity = this.GetIdentity(dc.FeederOrReserveTypeIdentity, true);
            this.Rows = new List<QuerySetupsForFeederResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QuerySetupsForFeederResultRow row in dc.Rows)
            {
                // Rows keep contract order, and each is bound to the result's SessionInstance.
                this.Rows.Add(new QuerySetupsForFeederResultRow(row, this.SessionInstance));
            }

        }
        public Identity FeederOrReserveTypeIdentity { get; }
        public List<QuerySetupsForFeederResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // The log label reads FeederTypeIdentity, while the value comes from
                // FeederOrReserveTypeIdentity.
                sb.AppendFormatSafe("FeederTypeIdentity: '{0}',", this.FeederOrReserveTypeIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the setups-for-board query. It ties a recipe, a setup and a line together.
    /// </summary>
    public class QuerySetupsForBoardResultRow : CommonQueryResultBase
    {
        internal QuerySetupsForBoardResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QuerySetupsForBoardResultRow row, Session session) : 
                base(session)
        {
            // Conversion runs in recipe, setup, line order, while the properties are declared
            // setup, line, recipe. ToString follows the constructor's order.
            this.RecipeIdentity = this.GetIdentity(row.RecipeIdentity, true);
            this.SetupIdentity = this.GetIdentity(row.SetupIdentity, true);
            this.LineIdentity = this.GetIdentity(row.LineIdentity, true);
        }
        public Identity SetupIdentity { get; }
        public Identity LineIdentity { get; }
        public Identity RecipeIdentity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the setups-for-board query. It holds the board identity and the rows found for
    /// that board.
    /// </summary>
    public class QuerySetupsForBoardResult : CommonQueryResultBase
    {
        internal QuerySetupsForBoardResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QuerySetupsForBoardResult dc, Session session) : base(session)
        {
            // The board identity is converted first. If that conversion throws, no row list is
            // created.
            this.BoardIdentity = this.GetIdentity(dc.BoardIdentity, true);
            this.Rows = new List<QuerySetupsForBoardResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QuerySetupsForBoardResultRow row in dc.Rows)
            {
                this.Rows.Add(new QuerySetupsForBoardResultRow(row, this.SessionInstance));
            }

        }
        public Identity BoardIdentity { get; }
        public List<QuerySetupsForBoardResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
                // The row list is logged after the board, within the same try block.
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the recipes-for-line2 query. It has the same two identities as the recipes-for-setups
    /// row, but recipe is declared first.
    /// </summary>
    public class QueryRecipesForLine2ResultRow : CommonQueryResultBase
    {
        internal QueryRecipesForLine2ResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForLine2ResultRow row, Session session) : 
                base(session)
        {
            // The recipe is converted before the setup, and ToString logs them in the same order.
            this.RecipeIdentity = this.GetIdentity(row.RecipeIdentity, true);
            this.SetupIdentity = this.GetIdentity(row.SetupIdentity, true);
        }
        public Identity RecipeIdentity { get; }
        public Identity SetupIdentity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the recipes-for-line2 query. It holds the line identity and the recipe/setup rows.
    /// </summary>
    public class QueryRecipesForLine2Result : CommonQueryResultBase
    {
        internal QueryRecipesForLine2Result(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForLine2Result dc, Session session) : 
                base(session)
        {
            // The line identity is converted before the rows.
            this.LineIdentity = this.GetIdentity(dc.LineIdentity, true);
            this.Rows = new List<QueryRecipesForLine2ResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForLine2ResultRow row in dc.Rows)
            {
                // Each contract row becomes one proxy row sharing this result's SessionInstance.
                this.Rows.Add(new QueryRecipesForLine2ResultRow(row, this.SessionInstance));
            }

        }
        public Identity LineIdentity { get; }
        public List<QueryRecipesForLine2ResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the recipes-for-line query. It carries two board identities alongside recipe and
    /// setup.
    /// </summary>
    public class QueryRecipesForLineResultRow : CommonQueryResultBase
    {
        internal QueryRecipesForLineResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForLineResultRow row, Session session) : 
                base(session)
        {
            // Board1, recipe and setup are converted with the true flag.
            this.Board1Identity = this.GetIdentity(row.Board1Identity, true);
            // Board2 is the only identity in this file converted with the false flag. Whatever
            // that flag changes inside GetIdentity applies to this field alone.
            this.Board2Identity = this.GetIdentity(row.Board2Identity, false);
            this.RecipeIdentity = this.GetIdentity(row.RecipeIdentity, true);
            this.SetupIdentity = this.GetIdentity(row.SetupIdentity, true);
        }
        public Identity Board1Identity { get; }
        public Identity Board2Identity { get; }
        public Identity RecipeIdentity { get; }
        public Identity SetupIdentity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Both boards are logged before recipe and setup, matching the constructor's
                // order.
                sb.AppendFormatSafe("Board1Identity: '{0}',", this.Board1Identity);
                sb.AppendFormatSafe("Board2Identity: '{0}',", this.Board2Identity);
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the recipes-for-line query. It holds the line identity and the four-identity rows.
    /// </summary>
    public class QueryRecipesForLineResult : CommonQueryResultBase
    {
        internal QueryRecipesForLineResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForLineResult dc, Session session) : 
                base(session)
        {
            // The line identity is converted ahead of the rows.
            this.LineIdentity = this.GetIdentity(dc.LineIdentity, true);
            this.Rows = new List<QueryRecipesForLineResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForLineResultRow row in dc.Rows)
            {
                // Rows are built in contract order, and the Board2 flag difference applies per
                // row.
                this.Rows.Add(new QueryRecipesForLineResultRow(row, this.SessionInstance));
            }

        }
        public Identity LineIdentity { get; }
        public List<QueryRecipesForLineResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the recipes-for-custom-data-extension query. It carries a single recipe identity.
    /// </summary>
    public class QueryRecipesForCustomDataExtensionResultRow : CommonQueryResultBase
    {
        internal QueryRecipesForCustomDataExtensionResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForCustomDataExtensionResultRow row, Session session) : 
                base(session)
        {
            // This is the only conversion in the row, with the true flag.
            this.RecipeIdentity = this.GetIdentity(row.RecipeIdentity, true);
        }
        public Identity RecipeIdentity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the recipes-for-custom-data-extension query. It is the only result here with a
    /// plain string subject alongside its line identity.
    /// </summary>
    public class QueryRecipesForCustomDataExtensionResult : CommonQueryResultBase
    {
        internal QueryRecipesForCustomDataExtensionResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForCustomDataExtensionResult dc, Session session) : 
                base(session)
        {
            this.LineIdentity = this.GetIdentity(dc.LineIdentity, true);
            // The key is copied as is, with no conversion or check. Null or empty values reach the
            // property unchanged.
            this.CustomDataExtensionKey = dc.CustomDataExtensionKey;
            this.Rows = new List<QueryRecipesForCustomDataExtensionResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForCustomDataExtensionResultRow row in dc.Rows)
            {
                // One proxy row per contract row, bound to the result's SessionInstance.
                this.Rows.Add(new QueryRecipesForCustomDataExtensionResultRow(row, this.SessionInstance));
            }

        }
        public Identity LineIdentity { get; }
        public string CustomDataExtensionKey { get; }
        public List<QueryRecipesForCustomDataExtensionResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                // The key is logged between the line and the rows, inside quotes, exactly as
                // stored.
                sb.AppendFormatSafe("CustomDataExtensionKey: '{0}',", this.CustomDataExtensionKey);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the recipes-for-board query. It carries only the recipe identity.
    /// </summary>
    public class QueryRecipesForBoardResultRow : CommonQueryResultBase
    {
        internal QueryRecipesForBoardResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForBoardResultRow row, Session session) : 
                base(session)
        {
            // This is the single conversion, with the true flag.
            this.RecipeIdentity = this.GetIdentity(row.RecipeIdentity, true);
        }
        public Identity RecipeIdentity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the recipes-for-board query. It holds the board identity and one row per recipe.
    /// </summary>
    public class QueryRecipesForBoardResult : CommonQueryResultBase
    {
        internal QueryRecipesForBoardResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForBoardResult dc, Session session) : 
                base(session)
        {
            // The board identity is converted before the rows are created.
            this.BoardIdentity = this.GetIdentity(dc.BoardIdentity, true);
            this.Rows = new List<QueryRecipesForBoardResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForBoardResultRow row in dc.Rows)
            {
                // Rows keep contract order, and each is bound to this result's SessionInstance.
                this.Rows.Add(new QueryRecipesForBoardResultRow(row, this.SessionInstance));
            }

        }
        public Identity BoardIdentity { get; }
        public List<QueryRecipesForBoardResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the production-schedules-for-line query. It ties a schedule to a recipe and a setup.
    /// </summary>
    public class QueryProductionSchedulesForLineResultRow : CommonQueryResultBase
    {
        internal QueryProductionSchedulesForLineResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryProductionSchedulesForLineResultRow row, Session session) : 
                base(session)
        {
            // Conversion runs in schedule, recipe, setup order, which matches both the
            // declarations and ToString.
            this.ProductionScheduleIdentity = this.GetIdentity(row.ProductionScheduleIdentity, true);
            this.RecipeIdentity = this.GetIdentity(row.RecipeIdentity, true);
            this.SetupIdentity = this.GetIdentity(row.SetupIdentity, true);
        }
        public Identity ProductionScheduleIdentity { get; }
        public Identity RecipeIdentity { get; }
        public Identity SetupIdentity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ProductionScheduleIdentity: '{0}',", this.ProductionScheduleIdentity);
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the production-schedules-for-line query. It holds the line identity and the
    /// schedule rows.
    /// </summary>
    public class QueryProductionSchedulesForLineResult : CommonQueryResultBase
    {
        internal QueryProductionSchedulesForLineResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryProductionSchedulesForLineResult dc, Session session) : 
                base(session)
        {
            // The line identity is converted before any row.
            this.LineIdentity = this.GetIdentity(dc.LineIdentity, true);
            this.Rows = new List<QueryProductionSchedulesForLineResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryProductionSchedulesForLineResultRow row in dc.Rows)
            {
                // Each contract row becomes one proxy row in the same position.
                this.Rows.Add(new QueryProductionSchedulesForLineResultRow(row, this.SessionInstance));
            }

        }
        public Identity LineIdentity { get; }
        public List<QueryProductionSchedulesForLineResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Row of the placement-lists-for-component-shape query. It carries one placement list
    /// identity.
    /// </summary>
    public class QueryPlacementListsForComponentShapeResultRow : CommonQueryResultBase
    {
        internal QueryPlacementListsForComponentShapeResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryPlacementListsForComponentShapeResultRow row, Session session) : 
                base(session)
        {
            // This is the only conversion, with the true flag.
            this.PlacementListIdentity = this.GetIdentity(row.PlacementListIdentity, true);
        }
        public Identity PlacementListIdentity { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("PlacementListIdentity: '{0}',", this.PlacementListIdentity);
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
    /// <summary>
    /// Result of the placement-lists-for-component-shape query. It holds the component shape
    /// identity and the placement list rows.
    /// </summary>
    public class QueryPlacementListsForComponentShapeResult : CommonQueryResultBase
    {
        internal QueryPlacementListsForComponentShapeResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryPlacementListsForComponentShapeResult dc, Session session) : 
                base(session)
        {
            // The shape identity is converted first. If this call throws, Rows is never created.
            this.ComponentShapeIdentity = this.GetIdentity(dc.ComponentShapeIdentity, true);
            this.Rows = new List<QueryPlacementListsForComponentShapeResultRow>();
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryPlacementListsForComponentShapeResultRow row in dc.Rows)
            {
                // Rows keep contract order, and each shares this result's SessionInstance.
                this.Rows.Add(new QueryPlacementListsForComponentShapeResultRow(row, this.SessionInstance));
            }

        }
        public Identity ComponentShapeIdentity { get; }
        public List<QueryPlacementListsForComponentShapeResultRow> Rows { get; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                // The rows are logged through Log after the shape entry. Both entries share one
                // try block, so a failure in the first drops the second.
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {

            }
            return sb.ToString();
        }
    }
}
