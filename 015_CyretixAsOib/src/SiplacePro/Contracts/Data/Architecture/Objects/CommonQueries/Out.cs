/*
 * Defines the data-contract result types for the common queries. Each query pairs a result class
 * with a row class. The result class holds the identity that was queried for plus a Rows list, and
 * each row holds the identities found; the feeder variant also holds a quantity. Every type uses
 * one XML namespace string, written as two literals that the compiler joins. Each property marked
 * as a data member travels on the wire under its own name. Result constructors start Rows as an
 * empty list, and each ToString builds a single line of labelled fields, swallowing any formatting
 * error.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries {
    
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Result holding the jobs found for one printer setup. The contract sets no Name, so its wire
    /// name is the class name, and renaming the class changes the contract. The Obsolete attribute
    /// carries only a message, so any use of the type gives a compiler warning rather than an
    /// error.
    /// </summary>
    [DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/Co" +
        "mmonQueries/")]
    [System.ObsoleteAttribute("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
    public class QueryJobsForPrinterSetupResult {

        /// <summary>
        /// Rows starts empty so code that builds a result can Add rows without a null check.
        /// DataContractSerializer creates instances without running constructors, so after
        /// deserialization Rows holds only what the payload carried.
        /// </summary>
        public QueryJobsForPrinterSetupResult()
        {
            Rows = new System.Collections.Generic.List<QueryJobsForPrinterSetupResultRow>();
        }
        
        /// <summary>
        /// The printer setup the rows belong to. It is null until set. Without a DataMember Order
        /// the serializer writes members alphabetically, so this goes before Rows on the wire.
        /// </summary>
        [DataMemberAttribute()]
        public Identity PrinterSetupIdentity {
            get;
            set;
        }
        
        /// <summary>
        /// The setter is public, so the list made in the constructor can be replaced by another
        /// list or by null.
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<QueryJobsForPrinterSetupResultRow> Rows {
            get;
            set;
        }


        /// <summary>
        /// Builds text such as PrinterSetupIdentity: 'P',Rows: 'L', where P is the formatted
        /// identity and L is whatever the Log extension returns for the list. Every entry ends with
        /// a comma, including the last one.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            // Any exception from formatting or from Log is swallowed here. A failure in the second
            // call therefore still returns the first entry, and a failure in the first call
            // returns an empty string.
            try
            {
                tempLogResult.AppendFormatSafe(@"PrinterSetupIdentity: '{0}',", PrinterSetupIdentity);
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// One recipe paired with a printer setup; the result class below holds a list of these.
    /// Members are written alphabetically on the wire, so PrinterSetupIdentity precedes
    /// RecipeIdentity. Like every class above the named contracts, renaming this class renames its
    /// contract.
    /// </summary>
    [DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/Co" +
        "mmonQueries/")]
    [System.ObsoleteAttribute("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
    public class QueryRecipesForPrinterSetupsResultRow {

        [DataMemberAttribute()]
        public Identity RecipeIdentity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public Identity PrinterSetupIdentity {
            get;
            set;
        }

        /// <summary>
        /// Writes the printer setup first, under the label SetupIdentity, and then the recipe. For
        /// example, setup S and recipe R give SetupIdentity: 'S',RecipeIdentity: 'R',.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"SetupIdentity: '{0}',", PrinterSetupIdentity);
                tempLogResult.AppendFormatSafe(@"RecipeIdentity: '{0}',", RecipeIdentity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result made of rows only. Unlike the printer-setup job result above, it carries no identity
    /// of its own, so each row names its printer setup itself.
    /// </summary>
    [DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/Co" +
        "mmonQueries/")]
    [System.ObsoleteAttribute("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
    public class QueryRecipesForPrinterSetupsResult {

        /// <summary>
        /// An empty list here means an empty result for code that creates the object directly.
        /// Deserialized instances depend on the payload instead.
        /// </summary>
        public QueryRecipesForPrinterSetupsResult()
        {
            Rows = new System.Collections.Generic.List<QueryRecipesForPrinterSetupsResultRow>();
        }

        [DataMemberAttribute()]
        public System.Collections.Generic.List<QueryRecipesForPrinterSetupsResultRow> Rows {
            get;
            set;
        }

        /// <summary>
        /// Logs only the list, as Rows: 'L', with L produced by Log; the rows' content is formatted
        /// there, not in this class.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Row linking one job to one setup. On the wire the order is JobIdentity and then
    /// SetupIdentity. ToString writes SetupIdentity first, so the log text and the serialized form
    /// list the two in opposite order.
    /// </summary>
    [DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/Co" +
        "mmonQueries/")]
    public class QueryJobsForSetupsResultRow {

        [DataMemberAttribute()]
        public Identity JobIdentity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public Identity SetupIdentity {
            get;
            set;
        }

        /// <summary>
        /// For example, setup S with job J gives SetupIdentity: 'S',JobIdentity: 'J',. An exception
        /// in either call leaves the text built so far.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"SetupIdentity: '{0}',", SetupIdentity);
                tempLogResult.AppendFormatSafe(@"JobIdentity: '{0}',", JobIdentity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result for jobs across several setups. Nothing here groups or deduplicates rows, so the same
    /// setup or job may appear in more than one row.
    /// </summary>
    [DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/Co" +
        "mmonQueries/")]
    public class QueryJobsForSetupsResult {

        /// <summary>
        /// Starts Rows empty for direct construction, the same as every result type in this
        /// namespace.
        /// </summary>
        public QueryJobsForSetupsResult()
        {
            Rows = new System.Collections.Generic.List<QueryJobsForSetupsResultRow>();
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<QueryJobsForSetupsResultRow> Rows {
            get;
            set;
        }

        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Same shape as the job row above but holding a recipe. RecipeIdentity is serialized before
    /// SetupIdentity, while ToString writes the setup first.
    /// </summary>
    [DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/Co" +
        "mmonQueries/")]
    public class QueryRecipesForSetupsResultRow {

        [DataMemberAttribute()]
        public Identity RecipeIdentity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public Identity SetupIdentity {
            get;
            set;
        }

        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"SetupIdentity: '{0}',", SetupIdentity);
                tempLogResult.AppendFormatSafe(@"RecipeIdentity: '{0}',", RecipeIdentity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result for recipes across several setups. Each row carries its own setup, so the result has
    /// no key identity.
    /// </summary>
    [DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/Co" +
        "mmonQueries/")]
    public class QueryRecipesForSetupsResult {

        public QueryRecipesForSetupsResult()
        {
            Rows = new System.Collections.Generic.List<QueryRecipesForSetupsResultRow>();
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<QueryRecipesForSetupsResultRow> Rows {
            get;
            set;
        }

        /// <summary>
        /// The only logged entry is the row list. If Rows is null after deserialization, whatever
        /// Log does with it is contained by the catch block below.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Row holding only a job identity. The line it belongs to is stored once on
    /// QueryJobsForLineResult and is not repeated in each row.
    /// </summary>
    [DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/Co" +
        "mmonQueries/")]
    public class QueryJobsForLineResultRow {

        [DataMemberAttribute()]
        public Identity JobIdentity {
            get;
            set;
        }

        /// <summary>
        /// Gives JobIdentity: 'J', where J is the formatted identity.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"JobIdentity: '{0}',", JobIdentity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result of the jobs for one line. LineIdentity sorts before Rows, so the wire order matches
    /// the order of the log text here.
    /// </summary>
    [DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/Co" +
        "mmonQueries/")]
    public class QueryJobsForLineResult {

        public QueryJobsForLineResult()
        {
            Rows = new System.Collections.Generic.List<QueryJobsForLineResultRow>();
        }

        /// <summary>
        /// The line that was queried. It is null until set and is independent of the rows, which
        /// hold only job identities.
        /// </summary>
        [DataMemberAttribute()]
        public Identity LineIdentity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public System.Collections.Generic.List<QueryJobsForLineResultRow> Rows {
            get;
            set;
        }

        /// <summary>
        /// For example, line L with some jobs gives LineIdentity: 'L',Rows: 'X', where X is the
        /// text Log builds for the list.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"LineIdentity: '{0}',", LineIdentity);
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// From here on, each contract sets Name equal to the class name, so renaming the C# class no
    /// longer changes the wire contract. The XML namespace stays the same as for the types above.
    /// </summary>
    [DataContractAttribute(Name="QueryTraysForFeederResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Obje" +
        "cts/CommonQueries/")]
    public class QueryTraysForFeederResultRow {

        /// <summary>
        /// Identity of one tray reserve type found for the feeder that the enclosing result names.
        /// </summary>
        [DataMemberAttribute()]
        public Identity TrayReserveTypeIdentity {
            get;
            set;
        }

        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"TrayReserveTypeIdentity: '{0}',", TrayReserveTypeIdentity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result of the trays for one feeder. The explicit contract name pins the wire name to
    /// QueryTraysForFeederResult.
    /// </summary>
    [DataContractAttribute(Name="QueryTraysForFeederResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objec" +
        "ts/CommonQueries/")]
    public class QueryTraysForFeederResult {

        /// <summary>
        /// Rows is empty until filled. A result with no trays keeps the empty list rather than null
        /// when it is built in code.
        /// </summary>
        public QueryTraysForFeederResult()
        {
            Rows = new System.Collections.Generic.List<QueryTraysForFeederResultRow>();
        }
        
        /// <summary>
        /// The feeder the rows belong to. F sorts before R, so it is serialized before Rows.
        /// </summary>
        [DataMemberAttribute()]
        public Identity FeederIdentity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public System.Collections.Generic.List<QueryTraysForFeederResultRow> Rows {
            get;
            set;
        }


        /// <summary>
        /// Writes the feeder and then the rows, for example FeederIdentity: 'F',Rows: 'X',.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"FeederIdentity: '{0}',", FeederIdentity);
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Row locating a component by setup, recipe and station. The wire order is RecipeIdentity,
    /// SetupIdentity, StationIdentity, while ToString writes the setup, the recipe and then the
    /// station.
    /// </summary>
    [DataContractAttribute(Name="QueryStationsOfSetupsForComponentResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Obj" +
        "ects/CommonQueries/")]
    public class QueryStationsOfSetupsForComponentResultRow {

        [DataMemberAttribute()]
        public Identity SetupIdentity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public Identity RecipeIdentity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public Identity StationIdentity {
            get;
            set;
        }

        /// <summary>
        /// For example, setup S, recipe R and station T give SetupIdentity: 'S',RecipeIdentity:
        /// 'R',StationIdentity: 'T',.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"SetupIdentity: '{0}',", SetupIdentity);
                tempLogResult.AppendFormatSafe(@"RecipeIdentity: '{0}',", RecipeIdentity);
                tempLogResult.AppendFormatSafe(@"StationIdentity: '{0}',", StationIdentity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result of where one component is placed, with one row for each setup, recipe and station
    /// combination found.
    /// </summary>
    [DataContractAttribute(Name="QueryStationsOfSetupsForComponentResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Ob" +
        "jects/CommonQueries/")]
    public class QueryStationsOfSetupsForComponentResult {

        public QueryStationsOfSetupsForComponentResult()
        {
            Rows = new System.Collections.Generic.List<QueryStationsOfSetupsForComponentResultRow>();
        }
        
        /// <summary>
        /// The component that was queried. It is serialized before Rows because C sorts before R.
        /// </summary>
        [DataMemberAttribute()]
        public Identity ComponentIdentity {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<QueryStationsOfSetupsForComponentResultRow> Rows {
            get;
            set;
        }


        /// <summary>
        /// Two entries are written, ComponentIdentity: 'C',Rows: 'X',. An exception while logging
        /// the rows still leaves the component entry in the result.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"ComponentIdentity: '{0}',", ComponentIdentity);
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Row holding one station identity. The line is held once by the enclosing result.
    /// </summary>
    [DataContractAttribute(Name="QueryStationsForLineResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Obje" +
        "cts/CommonQueries/")]
    public class QueryStationsForLineResultRow {

        [DataMemberAttribute()]
        public Identity StationIdentity {
            get;
            set;
        }

        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"StationIdentity: '{0}',", StationIdentity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result of the stations on one line. It has the same shape as the jobs-for-line result but
    /// uses its own explicitly named contract.
    /// </summary>
    [DataContractAttribute(Name="QueryStationsForLineResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Object" +
        "s/CommonQueries/")]
    public class QueryStationsForLineResult {

        /// <summary>
        /// Starts Rows empty so stations can be added as they are found.
        /// </summary>
        public QueryStationsForLineResult()
        {
            Rows = new System.Collections.Generic.List<QueryStationsForLineResultRow>();
        }
        
        /// <summary>
        /// The line that was queried, serialized before Rows.
        /// </summary>
        [DataMemberAttribute()]
        public Identity LineIdentity {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<QueryStationsForLineResultRow> Rows {
            get;
            set;
        }


        /// <summary>
        /// Gives LineIdentity: 'L',Rows: 'X', in that order, each entry ending with a comma.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"LineIdentity: '{0}',", LineIdentity);
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Row holding one setup identity, with the line stored on the enclosing result.
    /// </summary>
    [DataContractAttribute(Name="QuerySetupsForLineResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objec" +
        "ts/CommonQueries/")]
    public class QuerySetupsForLineResultRow {

        [DataMemberAttribute()]
        public Identity SetupIdentity {
            get;
            set;
        }

        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"SetupIdentity: '{0}',", SetupIdentity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result of the setups used on one line. It has the same shape as the stations-for-line
    /// result.
    /// </summary>
    [DataContractAttribute(Name="QuerySetupsForLineResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objec" +
        "ts/CommonQueries/")]
    public class QuerySetupsForLineResult {

        public QuerySetupsForLineResult()
        {
            Rows = new System.Collections.Generic.List<QuerySetupsForLineResultRow>();
        }
        
        [DataMemberAttribute()]
        public Identity LineIdentity {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<QuerySetupsForLineResultRow> Rows {
            get;
            set;
        }


        /// <summary>
        /// Logs the line and then the rows. The list text comes from Log, not from the rows' own
        /// ToString calls in this class.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"LineIdentity: '{0}',", LineIdentity);
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Row for one setup that uses the feeder, together with a count.
    /// </summary>
    [DataContractAttribute(Name="QuerySetupsForFeederResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objec" +
        "ts/CommonQueries/")]
    public class QuerySetupsForFeederResultRow {

        [DataMemberAttribute()]
        public Identity SetupIdentity {
            get;
            set;
        }

        /// <summary>
        /// An int with no initializer, so a row that never sets it, or a payload that lacks it,
        /// reads as 0. On the wire it follows SetupIdentity alphabetically.
        /// </summary>
        [DataMemberAttribute()]
        public int Quantity {
            get;
            set;
        }

        /// <summary>
        /// The count is logged in quotes like the identities, so setup S with quantity 3 gives
        /// SetupIdentity: 'S',Quantity: '3',.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"SetupIdentity: '{0}',", SetupIdentity);
                tempLogResult.AppendFormatSafe(@"Quantity: '{0}',", Quantity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result of the setups that use one feeder or reserve type.
    /// </summary>
    [DataContractAttribute(Name="QuerySetupsForFeederResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objec" +
        "ts/CommonQueries/")]
    public class QuerySetupsForFeederResult {

        public QuerySetupsForFeederResult()
        {
            Rows = new System.Collections.Generic.List<QuerySetupsForFeederResultRow>();
        }
        
        /// <summary>
        /// Holds either a feeder identity or a reserve type identity. Both use the same Identity
        /// type, so nothing in this class records which kind it is. F sorts before R, so it is
        /// serialized before Rows.
        /// </summary>
        [DataMemberAttribute()]
        public Identity FeederOrReserveTypeIdentity {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<QuerySetupsForFeederResultRow> Rows {
            get;
            set;
        }


        /// <summary>
        /// Writes FeederOrReserveTypeIdentity: 'F',Rows: 'X',. Any exception is caught, and the
        /// text built so far is returned.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"FeederOrReserveTypeIdentity: '{0}',", FeederOrReserveTypeIdentity);
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Row linking a recipe, a setup and a line for a board. It is logged in declaration order but
    /// serialized as LineIdentity, RecipeIdentity, SetupIdentity.
    /// </summary>
    [DataContractAttribute(Name="QuerySetupsForBoardResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objec" +
        "ts/CommonQueries/")]
    public class QuerySetupsForBoardResultRow {

        [DataMemberAttribute()]
        public Identity RecipeIdentity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public Identity SetupIdentity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public Identity LineIdentity {
            get;
            set;
        }

        /// <summary>
        /// For example, recipe R, setup S and line L give RecipeIdentity: 'R',SetupIdentity:
        /// 'S',LineIdentity: 'L',.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"RecipeIdentity: '{0}',", RecipeIdentity);
                tempLogResult.AppendFormatSafe(@"SetupIdentity: '{0}',", SetupIdentity);
                tempLogResult.AppendFormatSafe(@"LineIdentity: '{0}',", LineIdentity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result of the setups found for one board. Each row names its own line, so rows in one result
    /// may refer to different lines.
    /// </summary>
    [DataContractAttribute(Name="QuerySetupsForBoardResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objec" +
        "ts/CommonQueries/")]
    public class QuerySetupsForBoardResult {

        public QuerySetupsForBoardResult()
        {
            Rows = new System.Collections.Generic.List<QuerySetupsForBoardResultRow>();
        }
        
        /// <summary>
        /// The board that was queried. B sorts before R, so it is serialized before Rows.
        /// </summary>
        [DataMemberAttribute()]
        public Identity BoardIdentity {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<QuerySetupsForBoardResultRow> Rows {
            get;
            set;
        }

        /// <summary>
        /// Writes the board entry and then the row list, each ending with a comma.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"BoardIdentity: '{0}',", BoardIdentity);
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Recipe and setup pair for a line. It lacks the two board identities that
    /// QueryRecipesForLineResultRow carries, and it is a separate named contract, so the two row
    /// types cannot stand in for each other on the wire.
    /// </summary>
    [DataContractAttribute(Name="QueryRecipesForLine2ResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture" +
        "/Objects/CommonQueries/")]
    public class QueryRecipesForLine2ResultRow {

        [DataMemberAttribute()]
        public Identity RecipeIdentity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public Identity SetupIdentity {
            get;
            set;
        }

        /// <summary>
        /// Writes the recipe before the setup, for example RecipeIdentity: 'R',SetupIdentity: 'S',,
        /// which matches the wire order.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"RecipeIdentity: '{0}',", RecipeIdentity);
                tempLogResult.AppendFormatSafe(@"SetupIdentity: '{0}',", SetupIdentity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result of the recipe and setup pairs for one line. It uses rows of the shorter shape above.
    /// </summary>
    [DataContractAttribute(Name="QueryRecipesForLine2Result", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Obje" +
        "cts/CommonQueries/")]
    public class QueryRecipesForLine2Result {

        public QueryRecipesForLine2Result()
        {
            Rows = new System.Collections.Generic.List<QueryRecipesForLine2ResultRow>();
        }
        
        [DataMemberAttribute()]
        public Identity LineIdentity {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<QueryRecipesForLine2ResultRow> Rows {
            get;
            set;
        }


        /// <summary>
        /// Writes LineIdentity: 'L',Rows: 'X',. If Log throws, only the line entry remains.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"LineIdentity: '{0}',", LineIdentity);
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Row with a recipe, a setup and two board identities. The alphabetical wire order is
    /// Board1Identity, Board2Identity, RecipeIdentity, SetupIdentity, while ToString writes the
    /// recipe and setup first.
    /// </summary>
    [DataContractAttribute(Name="QueryRecipesForLineResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Obje" +
        "cts/CommonQueries/")]
    public class QueryRecipesForLineResultRow {

        [DataMemberAttribute()]
        public Identity RecipeIdentity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public Identity SetupIdentity {
            get;
            set;
        }

        /// <summary>
        /// Serialized first of the four members, because B sorts before R and S, and Board1 sorts
        /// before Board2.
        /// </summary>
        [DataMemberAttribute()]
        public Identity Board1Identity {
            get;
            set;
        }

        [DataMemberAttribute()]
        public Identity Board2Identity {
            get;
            set;
        }

        /// <summary>
        /// For example, recipe R, setup S and boards A and B give RecipeIdentity:
        /// 'R',SetupIdentity: 'S',Board1Identity: 'A',Board2Identity: 'B',.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"RecipeIdentity: '{0}',", RecipeIdentity);
                tempLogResult.AppendFormatSafe(@"SetupIdentity: '{0}',", SetupIdentity);
                tempLogResult.AppendFormatSafe(@"Board1Identity: '{0}',", Board1Identity);
                tempLogResult.AppendFormatSafe(@"Board2Identity: '{0}',", Board2Identity);
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result of the recipes for one line, with rows that carry board identities. The result itself
    /// names only the line.
    /// </summary>
    [DataContractAttribute(Name="QueryRecipesForLineResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Obje" +
        "cts/CommonQueries/")]
    public class QueryRecipesForLineResult {

        public QueryRecipesForLineResult()
        {
            Rows = new System.Collections.Generic.List<QueryRecipesForLineResultRow>();
        }
        
        [DataMemberAttribute()]
        public Identity LineIdentity {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<QueryRecipesForLineResultRow> Rows {
            get;
            set;
        }


        /// <summary>
        /// Logs the line and then the list. The row text, including board identities, depends on
        /// what Log builds.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"LineIdentity: '{0}',", LineIdentity);
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Row holding one recipe identity. The line and the key that select it are held by the
    /// enclosing result.
    /// </summary>
    [DataContractAttribute(Name="QueryRecipesForCustomDataExtensionResultRow", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture" +
        "/Objects/CommonQueries/")]
    public class QueryRecipesForCustomDataExtensionResultRow {

        [DataMemberAttribute()]
        public Identity RecipeIdentity {
            get;
            set;
        }

        /// <summary>
        /// Gives RecipeIdentity: 'R',. As elsewhere, an exception while formatting yields an empty
        /// string instead of propagating.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"RecipeIdentity: '{0}',", RecipeIdentity);
            }
            catch { }
            return tempLogResult.ToString();
        }
}
    
    /// <summary>
    /// Result keyed by a line together with a custom data extension key string. The wire order is
    /// CustomDataExtensionKey, LineIdentity, Rows, which differs from the order of the log text.
    /// </summary>
    [DataContractAttribute(Name="QueryRecipesForCustomDataExtensionResult", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architectur" +
        "e/Objects/CommonQueries/")]
    public class QueryRecipesForCustomDataExtensionResult {

        public QueryRecipesForCustomDataExtensionResult()
        {
            Rows = new System.Collections.Generic.List<QueryRecipesForCustomDataExtensionResultRow>();
        }
        
        [DataMemberAttribute()]
        public Identity LineIdentity {
            get;
            set;
        }
        
        /// <summary>
        /// A plain string that is null until set. It is logged inside quotes as it stands, so a key
        /// k appears as CustomDataExtensionKey: 'k',.
        /// </summary>
        [DataMemberAttribute()]
        public string CustomDataExtensionKey {
            get;
            set;
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.List<QueryRecipesForCustomDataExtensionResultRow> Rows {
            get;
            set;
        }

        /// <summary>
        /// Writes the line, the key and then the rows, for example LineIdentity:
        /// 'L',CustomDataExtensionKey: 'k',Rows: 'X',, stopping at the first entry that throws.
        /// </summary>
        public override string ToString()
        {
            var tempLogResult = new System.Text.StringBuilder();
            try
            {
                tempLogResult.AppendFormatSafe(@"LineIdentity: '{0}',", LineIdentity);
                tempLogResult.AppendFormatSafe(@"CustomDataExtensionKey: '{0}',", CustomDataExtensionKey);
                tempLogResult.AppendFormatSafe(@"Rows: '{0}',", Rows.Log());
            }
            catch { }

            return tempLogResult.ToString();
        }
    }
}
