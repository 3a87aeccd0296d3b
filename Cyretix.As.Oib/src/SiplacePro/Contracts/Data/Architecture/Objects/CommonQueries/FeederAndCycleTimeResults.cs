/*
 * Defines the data-contract result types returned by common queries over setups, components,
 * trays, boards, lines and recipes, for use with the DataContractSerializer. Most results pair a
 * container class with a row class: the container holds any identities shared by the whole query
 * plus a `Rows` list, and each row holds `Identity` values, integers and flags. The containers'
 * constructors create an empty `Rows` list so that code building a result can add rows at once.
 * Every class overrides `ToString` with the same pattern of labelled appends inside a try block.
 * That pattern is for logging, and `Rows.Log()` renders nested rows.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Describes a single row of the feeders-with-component-of-setup result. The attribute's Name
    /// and Namespace set the element name and XML namespace on the wire, not the class name, so
    /// changing either breaks exchange with any peer that uses the same contract.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeedersWithComponentOfSetupResultRow",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeedersWithComponentOfSetupResultRow
    {
        #region Data Members

        /// <summary>
        /// Members without an explicit Order are written first, sorted alphabetically by member
        /// name. On the wire this row therefore runs ComponentIdentity, ComponentShapeIdentity,
        /// Division, FeederIdentity, StationIdentity, TableIdentity, Track, whatever the
        /// declaration order here.
        /// </summary>
        [DataMember]
        public Identity ComponentIdentity { get; set; }

        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        [DataMember]
        public Identity FeederIdentity { get; set; }

        [DataMember]
        public Identity StationIdentity { get; set; }

        [DataMember]
        public Identity TableIdentity { get; set; }

        /// <summary>
        /// Plain int with no range check, so a missing element leaves it at 0.
        /// </summary>
        [DataMember]
        public int Track { get; set; }

        [DataMember]
        public int Division { get; set; }

        /// <summary>
        /// An explicit Order places a member after all default-order members, and members with the
        /// same Order are sorted alphabetically. The row therefore ends Track, Level, Tower.
        /// Removing Order = 1 would move Level between FeederIdentity and StationIdentity and
        /// change the element sequence peers expect.
        /// </summary>
        [DataMember(Order = 1)]
        public int Tower { get; set; }

        /// <summary>
        /// Shares Order = 1 with Tower, and alphabetical sorting inside that group puts Level ahead
        /// of Tower on the wire.
        /// </summary>
        [DataMember(Order = 1)]
        public int Level { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a single-line text of labelled values for logging. The labels appear in the order
        /// of the calls below, which differs from both the declaration order and the wire order.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            // Any exception thrown by an append is swallowed. Text appended before the failing
            // call is kept, so the method returns a shortened string rather than throwing to the
            // caller.
            try
            {
                // Each call hands a literal label and the property value to the pattern "{0}:
                // '{1}',". For example, a Track of 3 becomes "Track: '3',", and the last entry
                // also ends with a comma.
                sb.AppendFormatSafe("{0}: '{1}',", "ComponentShapeIdentity", ComponentShapeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "ComponentIdentity", ComponentIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "FeederIdentity", FeederIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "StationIdentity", StationIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "TableIdentity", TableIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "Track", Track);
                sb.AppendFormatSafe("{0}: '{1}',", "Division", Division);
                sb.AppendFormatSafe("{0}: '{1}',", "Tower", Tower);
                sb.AppendFormatSafe("{0}: '{1}',", "Level", Level);
            }
            catch
            {
            }

            // Reached on both success and failure, so the result is never null, only possibly
            // empty or partial.
            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Holds the answer to a feeders-with-component query for a single setup. SetupIdentity applies
    /// to every row, so the rows themselves carry no setup identity.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeedersWithComponentOfSetupResult",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeedersWithComponentOfSetupResult
    {
        #region Data Members

        [DataMember]
        public Identity SetupIdentity { get; set; }

        /// <summary>
        /// On the wire the member order is Rows, then SetupIdentity, because default-order members
        /// are sorted alphabetically.
        /// </summary>
        [DataMember]
        public List<QueryForFeedersWithComponentOfSetupResultRow> Rows { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Gives instances created with new an empty list so callers can Add without a null check.
        /// DataContractSerializer does not run constructors when it deserializes, so on a received
        /// object Rows holds only what the message carried, and is null if the element is absent.
        /// </summary>
        public QueryForFeedersWithComponentOfSetupResult()
        {
            Rows = new List<QueryForFeedersWithComponentOfSetupResultRow>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Same logging pattern as the row class, with the whole row list rendered as one value.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "SetupIdentity", SetupIdentity);
                // The list is rendered by the `Log` extension and embedded as a single quoted
                // value. If that rendering throws, the catch below drops it and only the
                // SetupIdentity entry is returned.
                sb.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// One reserve-type option for a component shape. IsDefaultReserveType marks whether this
    /// pairing is the default, and several rows can share the same shape identity with different
    /// reserve types.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeederInformationOfComponentResultRow",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfComponentResultRow
    {
        #region Data Members

        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        [DataMember]
        public Identity ReserveTypeIdentity { get; set; }

        /// <summary>
        /// A bool defaults to false, so a row received without this element reads as not the
        /// default.
        /// </summary>
        [DataMember]
        public bool IsDefaultReserveType { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Labels follow declaration order. The wire order is the alphabetical
        /// ComponentShapeIdentity, IsDefaultReserveType, ReserveTypeIdentity.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "ComponentShapeIdentity", ComponentShapeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "ReserveTypeIdentity", ReserveTypeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "IsDefaultReserveType", IsDefaultReserveType);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Result of a feeder-information query scoped to a single component. The component is
    /// identified once here and each row lists a shape with its reserve type.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeederInformationOfComponentResult",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfComponentResult
    {
        #region Data Members

        [DataMember]
        public Identity ComponentIdentity { get; set; }

        [DataMember]
        public List<QueryForFeederInformationOfComponentResultRow> Rows { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The empty list applies only to instances built in code. Deserialized instances keep
        /// whatever the message held.
        /// </summary>
        public QueryForFeederInformationOfComponentResult()
        {
            Rows = new List<QueryForFeederInformationOfComponentResultRow>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Output starts with the ComponentIdentity entry, followed by the rendered Rows, each
        /// ending in a comma.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "ComponentIdentity", ComponentIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// One tray row pairing a tray reserve type with a feeder type, plus the default flag. This row
    /// has no component or shape identity.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeederInformationOfAllTraysResultRow",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllTraysResultRow
    {
        #region Data Members

        [DataMember]
        public Identity TrayReserveTypeIdentity { get; set; }

        [DataMember]
        public Identity FeederTypeIdentity { get; set; }

        /// <summary>
        /// Left false when the element is not in the message.
        /// </summary>
        [DataMember]
        public bool IsDefaultReserveType { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "TrayReserveTypeIdentity", TrayReserveTypeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "FeederTypeIdentity", FeederTypeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "IsDefaultReserveType", IsDefaultReserveType);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Result covering all trays. Unlike the single-component result it has no identifying member,
    /// so Rows is its whole content.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeederInformationOfAllTraysResult",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllTraysResult
    {
        #region Data Members

        [DataMember]
        public List<QueryForFeederInformationOfAllTraysResultRow> Rows { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Starts with an empty list, so a result with no trays serializes as an empty collection
        /// and not as a missing one.
        /// </summary>
        public QueryForFeederInformationOfAllTraysResult()
        {
            Rows = new List<QueryForFeederInformationOfAllTraysResultRow>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// With Rows as the only member, a failure inside `Log` leaves the returned string empty.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Row for a component reported without shape data. It carries ComponentIdentity where the
    /// shape-based rows carry ComponentShapeIdentity, with the same reserve-type pair and default
    /// flag.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow
    {
        #region Data Members

        [DataMember]
        public Identity ComponentIdentity { get; set; }

        [DataMember]
        public Identity ReserveTypeIdentity { get; set; }

        /// <summary>
        /// A false value can mean either not the default or not present in the message, and the two
        /// cannot be told apart here.
        /// </summary>
        [DataMember]
        public bool IsDefaultReserveType { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "ComponentIdentity", ComponentIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "ReserveTypeIdentity", ReserveTypeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "IsDefaultReserveType", IsDefaultReserveType);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Container for the component-only rows above, with no other members.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult
    {
        #region Data Members

        [DataMember]
        public List<QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow> Rows { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Ensures Rows is non-null for results assembled locally before they are sent.
        /// </summary>
        public QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult()
        {
            Rows = new List<QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Output is a single "Rows: '...'," entry or an empty string if rendering fails.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Row for all-component-shapes feeder information. Its members match the single-component row,
    /// but it is a separate contract with its own wire name.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeederInformationOfAllComponentShapesResultRow",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentShapesResultRow
    {
        #region Data Members

        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        [DataMember]
        public Identity ReserveTypeIdentity { get; set; }

        /// <summary>
        /// Defaults to false when absent, as in the other reserve-type rows.
        /// </summary>
        [DataMember]
        public bool IsDefaultReserveType { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "ComponentShapeIdentity", ComponentShapeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "ReserveTypeIdentity", ReserveTypeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "IsDefaultReserveType", IsDefaultReserveType);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Holds rows for every component shape. No shared identity applies, so only the list is
    /// exchanged.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeederInformationOfAllComponentShapesResult",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentShapesResult
    {
        #region Data Members

        [DataMember]
        public List<QueryForFeederInformationOfAllComponentShapesResultRow> Rows { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Empty-list start for locally built results, as in the other containers.
        /// </summary>
        public QueryForFeederInformationOfAllComponentShapesResult()
        {
            Rows = new List<QueryForFeederInformationOfAllComponentShapesResultRow>();
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Row carrying both component and shape identities with a reserve type. The alphabetical wire
    /// order is ComponentIdentity, ComponentShapeIdentity, IsDefaultReserveType,
    /// ReserveTypeIdentity.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeederInformationOfAllComponentsResultRow",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentsResultRow
    {
        #region Data Members

        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        [DataMember]
        public Identity ComponentIdentity { get; set; }

        [DataMember]
        public Identity ReserveTypeIdentity { get; set; }

        [DataMember]
        public bool IsDefaultReserveType { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Here ComponentIdentity is printed before ComponentShapeIdentity, the reverse of the
        /// first row class's output, so log lines from the two kinds are not laid out alike.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "ComponentIdentity", ComponentIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "ComponentShapeIdentity", ComponentShapeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "ReserveTypeIdentity", ReserveTypeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "IsDefaultReserveType", IsDefaultReserveType);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Container for the all-components rows, with no identity of its own.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForFeederInformationOfAllComponentsResult",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentsResult
    {
        #region Data Members

        [DataMember]
        public List<QueryForFeederInformationOfAllComponentsResultRow> Rows { get; set; }

        #endregion

        #region Constructors and Destructors

        public QueryForFeederInformationOfAllComponentsResult()
        {
            Rows = new List<QueryForFeederInformationOfAllComponentsResultRow>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Any exception from `Log` yields an empty string instead of propagating.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// A cycle time for a single recipe and setup pairing, in a result scoped to a single board on
    /// a single line.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForCycleTimesOfBoardInLineResultRow",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimesOfBoardInLineResultRow
    {
        #region Data Members

        [DataMember]
        public Identity RecipeIdentity { get; set; }

        [DataMember]
        public Identity SetupIdentity { get; set; }

        /// <summary>
        /// Held as an int, so it carries no fractional part, and it is 0 when the message omits it.
        /// The value is taken as given, with no range check.
        /// </summary>
        [DataMember]
        public int CycleTime { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Prints the two identities, then the cycle time, matching the declaration order.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "RecipeIdentity", RecipeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "SetupIdentity", SetupIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "CycleTime", CycleTime);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Result for a board within a single line. BoardIdentity and LineIdentity apply to all rows,
    /// which is why the rows carry only recipe, setup and cycle time.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForCycleTimesOfBoardInLineResult",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimesOfBoardInLineResult
    {
        #region Data Members

        [DataMember]
        public Identity BoardIdentity { get; set; }

        [DataMember]
        public Identity LineIdentity { get; set; }

        /// <summary>
        /// The wire order here is BoardIdentity, LineIdentity, Rows, alphabetically.
        /// </summary>
        [DataMember]
        public List<QueryForCycleTimesOfBoardInLineResultRow> Rows { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Empty list for in-code construction. Deserialized results may hold null if Rows is
        /// missing from the message.
        /// </summary>
        public QueryForCycleTimesOfBoardInLineResult()
        {
            Rows = new List<QueryForCycleTimesOfBoardInLineResultRow>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The two identity entries are written before the rows, so a failure inside `Log` still
        /// leaves the board and line in the text.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "BoardIdentity", BoardIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "LineIdentity", LineIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Cycle-time row for a board across lines. Each row names its own LineIdentity, because the
    /// container fixes only the board.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForCycleTimeOfRecipeResultRow",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimesOfBoardResultRow
    {
        #region Data Members

        [DataMember]
        public Identity RecipeIdentity { get; set; }

        [DataMember]
        public Identity SetupIdentity { get; set; }

        [DataMember]
        public Identity LineIdentity { get; set; }

        /// <summary>
        /// Integer cycle time with a default of 0, the same as in the in-line row.
        /// </summary>
        [DataMember]
        public int CycleTime { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Adds the line entry between setup and cycle time, following the declaration order.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "RecipeIdentity", RecipeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "SetupIdentity", SetupIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "LineIdentity", LineIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "CycleTime", CycleTime);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Result listing cycle times for a single board, with one row per recipe, setup and line
    /// combination.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForCycleTimesOfBoardResult",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimesOfBoardResult
    {
        #region Data Members

        [DataMember]
        public Identity BoardIdentity { get; set; }

        [DataMember]
        public List<QueryForCycleTimesOfBoardResultRow> Rows { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Pre-created empty list for callers that build the result before sending.
        /// </summary>
        public QueryForCycleTimesOfBoardResult()
        {
            Rows = new List<QueryForCycleTimesOfBoardResultRow>();
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "BoardIdentity", BoardIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Row of a recipe cycle-time result. It carries two board identities alongside setup and line,
    /// so a single row relates the recipe to a pair of boards.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForCycleTimeOfRecipeResultRow",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimeOfRecipeResultRow
    {
        #region Data Members

        /// <summary>
        /// Board1Identity and Board2Identity are sorted alphabetically ahead of CycleTime,
        /// LineIdentity and SetupIdentity on the wire.
        /// </summary>
        [DataMember]
        public Identity Board1Identity { get; set; }

        [DataMember]
        public Identity Board2Identity { get; set; }

        [DataMember]
        public Identity SetupIdentity { get; set; }

        [DataMember]
        public Identity LineIdentity { get; set; }

        /// <summary>
        /// Defaults to 0 when not present in the message.
        /// </summary>
        [DataMember]
        public int CycleTime { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "Board1Identity", Board1Identity);
                sb.AppendFormatSafe("{0}: '{1}',", "Board2Identity", Board2Identity);
                sb.AppendFormatSafe("{0}: '{1}',", "SetupIdentity", SetupIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "LineIdentity", LineIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "CycleTime", CycleTime);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Result for a single recipe, with rows giving cycle times per board pair, setup and line.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForCycleTimeOfRecipeResult",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimeOfRecipeResult
    {
        #region Data Members

        [DataMember]
        public Identity RecipeIdentity { get; set; }

        [DataMember]
        public List<QueryForCycleTimeOfRecipeResultRow> Rows { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Rows starts empty for locally created instances only.
        /// </summary>
        public QueryForCycleTimeOfRecipeResult()
        {
            Rows = new List<QueryForCycleTimeOfRecipeResultRow>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Output is the recipe entry followed by the rendered rows, each ending with a comma.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "RecipeIdentity", RecipeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Pairs a component shape with a board that uses it. A shape used on several boards appears in
    /// several rows.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow
    {
        #region Data Members

        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// BoardIdentity comes before ComponentShapeIdentity in the serialized row because of
        /// alphabetical ordering.
        /// </summary>
        [DataMember]
        public Identity BoardIdentity { get; set; }

        #endregion

        #region Methods

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "ComponentShapeIdentity", ComponentShapeIdentity);
                sb.AppendFormatSafe("{0}: '{1}',", "BoardIdentity", BoardIdentity);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Container for the shape and board usage rows, with no identity of its own.
    /// </summary>
    [DataContractAttribute(
    Name = "QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult",
    Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult
    {
        #region Data Members

        [DataMember]
        public List<QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow> Rows { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes Rows so an empty result can be returned or extended without a null check.
        /// </summary>
        public QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult()
        {
            Rows = new List<QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The same swallow-and-return pattern as every other class here: a rendering failure gives
        /// an empty string and never an exception.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}: '{1}',", "Rows", Rows.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }
}
