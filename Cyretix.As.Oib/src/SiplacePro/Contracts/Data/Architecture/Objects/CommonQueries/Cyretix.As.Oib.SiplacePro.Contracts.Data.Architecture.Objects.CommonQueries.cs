/*
 * Defines the WCF data-contract result types returned by the common architecture queries. Each
 * query has a result class and a row class: the result holds a Rows list, and in most cases also
 * the identity the query was asked about. Each row carries the Identity values (and in one case a
 * quantity) that the query found. All types share one contract namespace, and no DataMember sets
 * Order, so DataContractSerializer writes members alphabetically rather than in declaration order.
 * Every ToString builds a log string through the AppendFormatSafe and Log extensions and swallows
 * any exception raised while formatting.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    using System.Runtime.Serialization.Formatters;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using System.ServiceModel.Security;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// The Namespace string is part of the wire contract. With no Name given, the class name is the
    /// contract name too, so renaming the class or editing the namespace breaks clients built
    /// against the existing contract.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    [System.Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
    public class QueryRecipesForPrinterSetupsResultRow {

        /// <summary>
        /// With no Order set, DataContractSerializer emits PrinterSetupIdentity before
        /// RecipeIdentity because it sorts alphabetically. Declaration order does not change the
        /// XML.
        /// </summary>
        [DataMember()]
        public Identity RecipeIdentity { get; set; }

        [DataMember()]
        public Identity PrinterSetupIdentity { get; set; }


        /// <summary>
        /// Writes the setup identity first and the recipe identity second, using the same
        /// label-and-quoted-value template as every ToString in this namespace.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            // Any exception from AppendFormatSafe or from formatting an Identity is caught and
            // dropped. The caller gets whatever text was appended before the failure. If the first
            // call throws, that is an empty string.
            try {
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.PrinterSetupIdentity);
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    [System.Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
    public class QueryRecipesForPrinterSetupsResult {

        /// <summary>
        /// The constructor sets Rows to an empty list. DataContractSerializer creates instances
        /// without running constructors, so Rows is still null after deserializing a message that
        /// has no Rows element.
        /// </summary>
        [DataMember()]
        public List<QueryRecipesForPrinterSetupsResultRow> Rows { get; set; }


        /// <summary>
        /// Starts Rows empty, so code that builds a result can Add rows straight away without a
        /// null check.
        /// </summary>
        public QueryRecipesForPrinterSetupsResult() {
            this.Rows = new List<QueryRecipesForPrinterSetupsResultRow>();
        }


        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                // Rows goes through the Log extension before it reaches the template. If either
                // call throws, nothing has been appended yet and ToString returns an empty string.
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Links one job identity to one setup identity in the jobs-for-setups result.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryJobsForSetupsResultRow {

        /// <summary>
        /// On the wire JobIdentity precedes SetupIdentity alphabetically, which happens to match
        /// the declaration order here.
        /// </summary>
        [DataMember()]
        public Identity JobIdentity { get; set; }

        [DataMember()]
        public Identity SetupIdentity { get; set; }


        /// <summary>
        /// The log text lists SetupIdentity before JobIdentity, the reverse of the serialized
        /// order. Keep this in mind when comparing logs with captured messages.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                sb.AppendFormatSafe("JobIdentity: '{0}',", this.JobIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Result of the jobs-for-setups query. Like the recipes-for-setups result, it carries only
    /// rows and no subject identity, so each row names its own setup.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryJobsForSetupsResult {

        [DataMember()]
        public List<QueryJobsForSetupsResultRow> Rows { get; set; }


        /// <summary>
        /// Guarantees a non-null, empty Rows for locally constructed results; deserialized
        /// instances depend on the message instead.
        /// </summary>
        public QueryJobsForSetupsResult() {
            this.Rows = new List<QueryJobsForSetupsResultRow>();
        }


        /// <summary>
        /// A single AppendFormatSafe call, so the string is either the full Rows entry or empty.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Same two-identity shape as the printer setup row, but for ordinary setups and without the
    /// Obsolete marker.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryRecipesForSetupsResultRow {

        /// <summary>
        /// Serialized order is RecipeIdentity then SetupIdentity, the same as declared.
        /// </summary>
        [DataMember()]
        public Identity RecipeIdentity { get; set; }

        [DataMember()]
        public Identity SetupIdentity { get; set; }


        /// <summary>
        /// Log output puts SetupIdentity first, so the text order is the opposite of the serialized
        /// order.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Holds the recipes-for-setups rows; each row carries its own setup identity because the
    /// result has none.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryRecipesForSetupsResult {

        [DataMember()]
        public List<QueryRecipesForSetupsResultRow> Rows { get; set; }


        public QueryRecipesForSetupsResult() {
            this.Rows = new List<QueryRecipesForSetupsResultRow>();
        }


        /// <summary>
        /// A failure in Log or formatting yields an empty string, not an exception.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Row with one job identity. The line it belongs to is held once on the parent result, not
    /// repeated per row.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryJobsForLineResultRow {

        [DataMember()]
        public Identity JobIdentity { get; set; }


        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("JobIdentity: '{0}',", this.JobIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Result of the jobs-for-line query: the queried line plus its job rows.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryJobsForLineResult {

        /// <summary>
        /// Serialized before Rows, since L sorts before R.
        /// </summary>
        [DataMember()]
        public Identity LineIdentity { get; set; }

        [DataMember()]
        public List<QueryJobsForLineResultRow> Rows { get; set; }


        public QueryJobsForLineResult() {
            this.Rows = new List<QueryJobsForLineResultRow>();
        }


        /// <summary>
        /// Appends the line identity, then the rows. If Rows.Log throws, the returned text still
        /// holds the LineIdentity part, because the earlier append already happened.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Here Name is set explicitly to the class name. The contract name therefore stays fixed even
    /// if the C# class is renamed, unlike the classes above that rely on the default.
    /// </summary>
    [DataContract(Name = "QueryTraysForFeederResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryTraysForFeederResultRow {

        /// <summary>
        /// Null after deserialization when the sender omits the element, because DataMember does
        /// not make it required.
        /// </summary>
        [DataMember()]
        public Identity TrayReserveTypeIdentity { get; set; }


        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("TrayReserveTypeIdentity: '{0}',", this.TrayReserveTypeIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Result for trays of a feeder: the feeder identity plus the tray reserve type rows.
    /// </summary>
    [DataContract(Name = "QueryTraysForFeederResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryTraysForFeederResult {

        /// <summary>
        /// Serialized before Rows by alphabetical order (F before R).
        /// </summary>
        [DataMember()]
        public Identity FeederIdentity { get; set; }

        [DataMember()]
        public List<QueryTraysForFeederResultRow> Rows { get; set; }


        public QueryTraysForFeederResult() {
            this.Rows = new List<QueryTraysForFeederResultRow>();
        }


        /// <summary>
        /// Output starts with the feeder part, then the rows; a failure in the second append leaves
        /// only the feeder part.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("FeederIdentity: '{0}',", this.FeederIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Row with three identities. The XML order is RecipeIdentity, SetupIdentity, StationIdentity,
    /// which differs from the declared order of setup, recipe, station.
    /// </summary>
    [DataContract(Name = "QueryStationsOfSetupsForComponentResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryStationsOfSetupsForComponentResultRow {

        [DataMember()]
        public Identity SetupIdentity { get; set; }

        [DataMember()]
        public Identity RecipeIdentity { get; set; }

        [DataMember()]
        public Identity StationIdentity { get; set; }


        /// <summary>
        /// Log text follows declaration order (setup, recipe, station), not the alphabetical wire
        /// order.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                sb.AppendFormatSafe("StationIdentity: '{0}',", this.StationIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Result keyed by a component identity, holding the setup, recipe and station rows found for
    /// it.
    /// </summary>
    [DataContract(Name = "QueryStationsOfSetupsForComponentResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryStationsOfSetupsForComponentResult {

        /// <summary>
        /// ComponentIdentity sorts before Rows, so it appears first in the serialized element.
        /// </summary>
        [DataMember()]
        public Identity ComponentIdentity { get; set; }

        [DataMember()]
        public List<QueryStationsOfSetupsForComponentResultRow> Rows { get; set; }


        public QueryStationsOfSetupsForComponentResult() {
            this.Rows = new List<QueryStationsOfSetupsForComponentResultRow>();
        }


        /// <summary>
        /// Same two-part pattern as the other subject-plus-rows results, with the component
        /// identity written first.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Row with only a station identity; the line is held once on the parent result.
    /// </summary>
    [DataContract(Name = "QueryStationsForLineResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryStationsForLineResultRow {

        [DataMember()]
        public Identity StationIdentity { get; set; }


        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("StationIdentity: '{0}',", this.StationIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Result of the stations-for-line query: the queried line and its station rows.
    /// </summary>
    [DataContract(Name = "QueryStationsForLineResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryStationsForLineResult {

        [DataMember()]
        public Identity LineIdentity { get; set; }

        [DataMember()]
        public List<QueryStationsForLineResultRow> Rows { get; set; }


        /// <summary>
        /// Rows starts empty here as in every result constructor.
        /// </summary>
        public QueryStationsForLineResult() {
            this.Rows = new List<QueryStationsForLineResultRow>();
        }


        /// <summary>
        /// If LineIdentity formatting throws, the Rows part is skipped too, and the result is an
        /// empty string.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Row with a single setup identity for the setups-for-line result.
    /// </summary>
    [DataContract(Name = "QuerySetupsForLineResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QuerySetupsForLineResultRow {

        [DataMember()]
        public Identity SetupIdentity { get; set; }


        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Holds the queried line identity and the matching setup rows.
    /// </summary>
    [DataContract(Name = "QuerySetupsForLineResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QuerySetupsForLineResult {

        [DataMember()]
        public Identity LineIdentity { get; set; }

        [DataMember()]
        public List<QuerySetupsForLineResultRow> Rows { get; set; }


        public QuerySetupsForLineResult() {
            this.Rows = new List<QuerySetupsForLineResultRow>();
        }


        /// <summary>
        /// Writes the line first, then the rows; any exception is swallowed.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Row pairing a setup identity with an integer quantity. It is the only row type here with a
    /// non-Identity member.
    /// </summary>
    [DataContract(Name = "QuerySetupsForFeederResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QuerySetupsForFeederResultRow {

        [DataMember()]
        public Identity SetupIdentity { get; set; }

        /// <summary>
        /// Quantity is a value type, so it reads 0 when the element is absent from a message, while
        /// a missing Identity member reads null. Zero and missing cannot be told apart on the
        /// receiving side.
        /// </summary>
        [DataMember()]
        public int Quantity { get; set; }


        /// <summary>
        /// Quantity is formatted inside quotes like the identities, so 3 appears as the text 3
        /// between single quotes.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                sb.AppendFormatSafe("Quantity: '{0}',", this.Quantity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Result keyed by FeederOrReserveTypeIdentity with setup and quantity rows.
    /// </summary>
    [DataContract(Name = "QuerySetupsForFeederResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QuerySetupsForFeederResult {

        /// <summary>
        /// Serialized before Rows, since F sorts before R.
        /// </summary>
        [DataMember()]
        public Identity FeederOrReserveTypeIdentity { get; set; }

        [DataMember()]
        public List<QuerySetupsForFeederResultRow> Rows { get; set; }


        public QuerySetupsForFeederResult() {
            this.Rows = new List<QuerySetupsForFeederResultRow>();
        }


        /// <summary>
        /// The subject identity is written first, so a later failure in Rows.Log still leaves it in
        /// the output.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("FeederOrReserveTypeIdentity: '{0}',", this.FeederOrReserveTypeIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Row with three identities. The wire order is LineIdentity, RecipeIdentity, SetupIdentity,
    /// while ToString prints recipe, setup, line.
    /// </summary>
    [DataContract(Name = "QuerySetupsForBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QuerySetupsForBoardResultRow {

        [DataMember()]
        public Identity RecipeIdentity { get; set; }

        [DataMember()]
        public Identity SetupIdentity { get; set; }

        [DataMember()]
        public Identity LineIdentity { get; set; }


        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Result of the setups-for-board query: the board identity plus one row per recipe, setup and
    /// line combination the service returns.
    /// </summary>
    [DataContract(Name = "QuerySetupsForBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QuerySetupsForBoardResult {

        /// <summary>
        /// B sorts before R, so BoardIdentity precedes Rows in the XML.
        /// </summary>
        [DataMember()]
        public Identity BoardIdentity { get; set; }

        [DataMember()]
        public List<QuerySetupsForBoardResultRow> Rows { get; set; }


        public QuerySetupsForBoardResult() {
            this.Rows = new List<QuerySetupsForBoardResultRow>();
        }


        /// <summary>
        /// Two appends. A failure in the second keeps the board part, and a failure in the first
        /// returns an empty string.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Unlike QueryRecipesForLineResultRow, this row carries only recipe and setup identities, with
    /// no board identities.
    /// </summary>
    [DataContract(Name = "QueryRecipesForLine2ResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryRecipesForLine2ResultRow {

        [DataMember()]
        public Identity RecipeIdentity { get; set; }

        [DataMember()]
        public Identity SetupIdentity { get; set; }


        /// <summary>
        /// Prints recipe then setup, matching both the declaration and the alphabetical wire order.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Result of the line2 query: the line identity plus the recipe and setup rows.
    /// </summary>
    [DataContract(Name = "QueryRecipesForLine2Result", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryRecipesForLine2Result {

        [DataMember()]
        public Identity LineIdentity { get; set; }

        [DataMember()]
        public List<QueryRecipesForLine2ResultRow> Rows { get; set; }


        public QueryRecipesForLine2Result() {
            this.Rows = new List<QueryRecipesForLine2ResultRow>();
        }


        /// <summary>
        /// Line part first, then rows; exceptions are swallowed, so logging this object does not
        /// raise.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Row with four identities, serialized as Board1Identity, Board2Identity, RecipeIdentity,
    /// SetupIdentity. That is alphabetical order, not the declared order.
    /// </summary>
    [DataContract(Name = "QueryRecipesForLineResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryRecipesForLineResultRow {

        [DataMember()]
        public Identity RecipeIdentity { get; set; }

        [DataMember()]
        public Identity SetupIdentity { get; set; }

        /// <summary>
        /// Board1Identity and Board2Identity are independent members, each null when the sender
        /// omits it.
        /// </summary>
        [DataMember()]
        public Identity Board1Identity { get; set; }

        [DataMember()]
        public Identity Board2Identity { get; set; }


        /// <summary>
        /// Prints all four identities in declaration order. If Board1Identity formatting throws,
        /// the recipe and setup parts already written are kept and both board parts are missing.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                sb.AppendFormatSafe("Board1Identity: '{0}',", this.Board1Identity);
                sb.AppendFormatSafe("Board2Identity: '{0}',", this.Board2Identity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Result of the recipes-for-line query, holding the line identity and the four-identity rows.
    /// </summary>
    [DataContract(Name = "QueryRecipesForLineResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryRecipesForLineResult {

        [DataMember()]
        public Identity LineIdentity { get; set; }

        [DataMember()]
        public List<QueryRecipesForLineResultRow> Rows { get; set; }


        public QueryRecipesForLineResult() {
            this.Rows = new List<QueryRecipesForLineResultRow>();
        }


        /// <summary>
        /// Same line-then-rows pattern as the other line results.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Row with only a recipe identity; the line and custom data key are held on the parent result.
    /// </summary>
    [DataContract(Name = "QueryRecipesForCustomDataExtensionResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryRecipesForCustomDataExtensionResultRow {

        [DataMember()]
        public Identity RecipeIdentity { get; set; }


        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Result keyed by a line identity and a custom data extension key, with matching recipe rows.
    /// </summary>
    [DataContract(Name = "QueryRecipesForCustomDataExtensionResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryRecipesForCustomDataExtensionResult {

        [DataMember()]
        public Identity LineIdentity { get; set; }

        /// <summary>
        /// A plain string member. It is serialized alphabetically between nothing and LineIdentity,
        /// so the wire order is CustomDataExtensionKey, LineIdentity, Rows.
        /// </summary>
        [DataMember()]
        public string CustomDataExtensionKey { get; set; }

        [DataMember()]
        public List<QueryRecipesForCustomDataExtensionResultRow> Rows { get; set; }


        public QueryRecipesForCustomDataExtensionResult() {
            this.Rows = new List<QueryRecipesForCustomDataExtensionResultRow>();
        }


        /// <summary>
        /// Writes three parts: line, key, then rows. A failure at any step keeps only the parts
        /// appended before it.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                sb.AppendFormatSafe("CustomDataExtensionKey: '{0}',", this.CustomDataExtensionKey);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Row with a single recipe identity for the recipes-for-board result.
    /// </summary>
    [DataContract(Name = "QueryRecipesForBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryRecipesForBoardResultRow {

        [DataMember()]
        public Identity RecipeIdentity { get; set; }


        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Result of the recipes-for-board query: the board identity and its recipe rows.
    /// </summary>
    [DataContract(Name = "QueryRecipesForBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryRecipesForBoardResult {

        [DataMember()]
        public Identity BoardIdentity { get; set; }

        [DataMember()]
        public List<QueryRecipesForBoardResultRow> Rows { get; set; }


        /// <summary>
        /// Empty Rows for results built in code; a deserialized instance may still hold null if
        /// Rows was absent.
        /// </summary>
        public QueryRecipesForBoardResult() {
            this.Rows = new List<QueryRecipesForBoardResultRow>();
        }


        /// <summary>
        /// Board part first, then rows; any exception is caught, so the result may be partial or
        /// empty.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {
                // nothing...
            }
            return sb.ToString();
        }
    }
}
