/*
 * Defines the serialized result types for a family of queries. Each query has a row class, with
 * flat Identity, int and bool members, and a result class that holds a Rows list of those rows,
 * sometimes with one or more Identity members alongside. Every class is a DataContract in one
 * shared XML namespace, so the Name and Namespace strings, not the C# class names, decide how an
 * instance is matched on the wire. Beyond the constructors that start Rows as an empty list, the
 * only logic is the ToString overrides. These build one line of log text through AppendFormatSafe
 * and Log from the common utilities, swallow any exception, and return whatever they had appended
 * by then.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// One entry of QueryForFeedersWithComponentOfSetupResult.Rows. The Name here is the element
    /// name the serializer reads and writes, so renaming the class leaves the wire format as it is,
    /// while editing Name or Namespace breaks peers built against the current contract.
    /// </summary>
    [DataContract(Name = "QueryForFeedersWithComponentOfSetupResultRow", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeedersWithComponentOfSetupResultRow
    {
        /// <summary>
        /// Members without an explicit Order are serialized first, sorted by name. The wire
        /// sequence is therefore ComponentIdentity, ComponentShapeIdentity, Division,
        /// FeederIdentity, StationIdentity, TableIdentity, Track, whatever the declaration order
        /// below.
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
        /// Int members default to 0 when their element is absent from an incoming message, so a
        /// received 0 cannot be told apart from a missing value.
        /// </summary>
        [DataMember]
        public int Track { get; set; }
      [DataMember]
      public int Division { get; set; }
	   /// <summary>
	   /// Order = 1 puts Tower and Level after every member with the default order, and within that
	   /// group they are again sorted by name, so Level is written before Tower. A new member
	   /// declared without Order would join the first group rather than go to the end.
	   /// </summary>
	   [DataMember(Order = 1)]
      public int Tower { get; set; }
      [DataMember(Order = 1)]
      public int Level { get; set; }

        /// <summary>
        /// Builds the pairs back to back with only the trailing comma as separator. For example,
        /// Track 3 and Division 1 contribute Track: '3',Division: '1', to the text, and the result
        /// ends with a comma.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            // Any exception thrown in this block is swallowed by the empty catch, and the method
            // returns the pairs already appended. If the StationIdentity step threw, the text
            // would stop after the first three pairs.
            try
            {
                // The log order differs from both declaration and wire order, since the shape
                // identity is logged before the component identity, so log text says nothing about
                // the serialized sequence.
                result.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                result.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
                result.AppendFormatSafe("FeederIdentity: '{0}',", this.FeederIdentity);
                result.AppendFormatSafe("StationIdentity: '{0}',", this.StationIdentity);
                result.AppendFormatSafe("TableIdentity: '{0}',", this.TableIdentity);
                result.AppendFormatSafe("Track: '{0}',", this.Track);
	            result.AppendFormatSafe("Division: '{0}',", this.Division);
	            result.AppendFormatSafe("Tower: '{0}',", this.Tower);
                result.AppendFormatSafe("Level: '{0}',", this.Level);
            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Result wrapper for the feeder query above: SetupIdentity is held once at the top level and
    /// each row carries the per-feeder details.
    /// </summary>
    [DataContract(Name = "QueryForFeedersWithComponentOfSetupResult", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeedersWithComponentOfSetupResult
    {
        /// <summary>
        /// Runs only for objects created with new. DataContractSerializer does not call
        /// constructors when deserializing, so on the receiving side Rows holds only what the
        /// message supplied, and stays null if the message has no Rows element.
        /// </summary>
        public QueryForFeedersWithComponentOfSetupResult()
        {
            this.Rows = new List<QueryForFeedersWithComponentOfSetupResultRow>();
        }

        [DataMember]
        public Identity SetupIdentity { get; set; }
        /// <summary>
        /// Serialized as a collection element whose children use the row contract's Name. An empty
        /// list and a null list produce different XML.
        /// </summary>
        [DataMember]
        public List<QueryForFeedersWithComponentOfSetupResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                // Log() turns the whole list into one string placed inside the quotes. If that
                // call throws, the empty catch keeps the SetupIdentity pair and drops the rest.
                result.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());

            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Pairs a component shape with a reserve type and a default flag. The component itself appears
    /// once, in the result's ComponentIdentity, rather than in each row.
    /// </summary>
    [DataContract(Name = "QueryForFeederInformationOfComponentResultRow", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfComponentResultRow
    {
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }
        [DataMember]
        public Identity ReserveTypeIdentity { get; set; }
        /// <summary>
        /// A bool member is written as true or false, and an absent element leaves it false.
        /// </summary>
        [DataMember]
        public bool IsDefaultReserveType { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                result.AppendFormatSafe("ReserveTypeIdentity: '{0}',", this.ReserveTypeIdentity);
                result.AppendFormatSafe("IsDefaultReserveType: '{0}',", this.IsDefaultReserveType);
            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// The top-level ComponentIdentity applies to every row in Rows, because the rows carry only
    /// shape and reserve type identities.
    /// </summary>
    [DataContract(Name = "QueryForFeederInformationOfComponentResult", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfComponentResult
    {
        /// <summary>
        /// As with every result type here, the empty list exists only for instances built locally
        /// with new.
        /// </summary>
        public QueryForFeederInformationOfComponentResult()
        {
            this.Rows = new List<QueryForFeederInformationOfComponentResultRow>();
        }

        [DataMember]
        public Identity ComponentIdentity { get; set; }
        [DataMember]
        public List<QueryForFeederInformationOfComponentResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
                // The component pair is appended before the list, so a failure inside Log() still
                // leaves ComponentIdentity in the text.
                result.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());

            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Unlike the component rows, this row holds a feeder type identity next to a tray reserve type
    /// identity and has no component or shape member.
    /// </summary>
    [DataContract(Name = "QueryForFeederInformationOfAllTraysResultRow", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllTraysResultRow
    {
        [DataMember]
        public Identity TrayReserveTypeIdentity { get; set; }
        [DataMember]
        public Identity FeederTypeIdentity { get; set; }
        [DataMember]
        public bool IsDefaultReserveType { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("TrayReserveTypeIdentity: '{0}',", this.TrayReserveTypeIdentity);
                result.AppendFormatSafe("FeederTypeIdentity: '{0}',", this.FeederTypeIdentity);
                result.AppendFormatSafe("IsDefaultReserveType: '{0}',", this.IsDefaultReserveType);
            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Has no identity of its own at the top level; Rows is its only data member.
    /// </summary>
    [DataContract(Name = "QueryForFeederInformationOfAllTraysResult", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllTraysResult
    {
        public QueryForFeederInformationOfAllTraysResult()
        {
            this.Rows = new List<QueryForFeederInformationOfAllTraysResultRow>();
        }

        [DataMember]
        public List<QueryForFeederInformationOfAllTraysResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                // The whole output is this single pair, so if Log() throws, the method returns an
                // empty string.
                result.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());

            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Keyed by ComponentIdentity alone, whereas the by-component row holds shapes under a
    /// component given at the result level.
    /// </summary>
    [DataContract(Name = "QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow
    {
        [DataMember]
        public Identity ComponentIdentity { get; set; }
        [DataMember]
        public Identity ReserveTypeIdentity { get; set; }
        [DataMember]
        public bool IsDefaultReserveType { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
                result.AppendFormatSafe("ReserveTypeIdentity: '{0}',", this.ReserveTypeIdentity);
                result.AppendFormatSafe("IsDefaultReserveType: '{0}',", this.IsDefaultReserveType);
            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Another Rows-only wrapper, so its ToString output is just the logged list or, on failure,
    /// empty.
    /// </summary>
    [DataContract(Name = "QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult
    {
        public QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult()
        {
            this.Rows = new List<QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow>();
        }

        [DataMember]
        public List<QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());

            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Has the same members as QueryForFeederInformationOfComponentResultRow but its own contract
    /// Name, so the two are not interchangeable on the wire even though their shapes match.
    /// </summary>
    [DataContract(Name = "QueryForFeederInformationOfAllComponentShapesResultRow", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentShapesResultRow
    {
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }
        [DataMember]
        public Identity ReserveTypeIdentity { get; set; }
        [DataMember]
        public bool IsDefaultReserveType { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                result.AppendFormatSafe("ReserveTypeIdentity: '{0}',", this.ReserveTypeIdentity);
                result.AppendFormatSafe("IsDefaultReserveType: '{0}',", this.IsDefaultReserveType);
            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Rows-only wrapper for the per-shape rows, with no identity at the top level.
    /// </summary>
    [DataContract(Name = "QueryForFeederInformationOfAllComponentShapesResult", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentShapesResult
    {
        public QueryForFeederInformationOfAllComponentShapesResult()
        {
            this.Rows = new List<QueryForFeederInformationOfAllComponentShapesResultRow>();
        }

        [DataMember]
        public List<QueryForFeederInformationOfAllComponentShapesResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());

            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Carries both the component and its shape identity, combining the keys of the by-component
    /// and by-shape row types.
    /// </summary>
    [DataContract(Name = "QueryForFeederInformationOfAllComponentsResultRow", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentsResultRow
    {
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }
        [DataMember]
        public Identity ComponentIdentity { get; set; }
        [DataMember]
        public Identity ReserveTypeIdentity { get; set; }
        [DataMember]
        public bool IsDefaultReserveType { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                // Logs ComponentIdentity before ComponentShapeIdentity although the declaration
                // order is the reverse; on the wire both members sort by name in any case.
                result.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
                result.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                result.AppendFormatSafe("ReserveTypeIdentity: '{0}',", this.ReserveTypeIdentity);
                result.AppendFormatSafe("IsDefaultReserveType: '{0}',", this.IsDefaultReserveType);
            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Rows-only wrapper; each row already names its component and shape, so nothing is repeated at
    /// the top level.
    /// </summary>
    [DataContract(Name = "QueryForFeederInformationOfAllComponentsResult", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForFeederInformationOfAllComponentsResult
    {
        public QueryForFeederInformationOfAllComponentsResult()
        {
            this.Rows = new List<QueryForFeederInformationOfAllComponentsResultRow>();
        }

        [DataMember]
        public List<QueryForFeederInformationOfAllComponentsResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());

            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// One cycle time per recipe and setup pair; the board and line it belongs to are held once in
    /// the enclosing result.
    /// </summary>
    [DataContract(Name = "QueryForCycleTimesOfBoardInLineResultRow", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimesOfBoardInLineResultRow
    {
        [DataMember]
        public Identity RecipeIdentity { get; set; }
        [DataMember]
        public Identity SetupIdentity { get; set; }
        /// <summary>
        /// A plain int with no unit fixed by this contract, so producers and consumers must already
        /// agree on it, and a missing element reads as 0.
        /// </summary>
        [DataMember]
        public int CycleTime { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                result.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                result.AppendFormatSafe("CycleTime: '{0}',", this.CycleTime);
            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// BoardIdentity and LineIdentity sit at the top level and apply to every row, which is why
    /// those rows omit both.
    /// </summary>
    [DataContract(Name = "QueryForCycleTimesOfBoardInLineResult", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimesOfBoardInLineResult
    {
        public QueryForCycleTimesOfBoardInLineResult()
        {
            this.Rows = new List<QueryForCycleTimesOfBoardInLineResultRow>();
        }

        [DataMember]
        public Identity BoardIdentity { get; set; }
        [DataMember]
        public Identity LineIdentity { get; set; }
        [DataMember]
        public List<QueryForCycleTimesOfBoardInLineResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
                result.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                // Both identity pairs come before the list, so they survive in the text if Log()
                // throws.
                result.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());

            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Unlike the in-line row, each row here also carries LineIdentity, because the matching result
    /// holds only BoardIdentity at the top.
    /// </summary>
    [DataContract(Name = "QueryForCycleTimeOfRecipeResultRow", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimesOfBoardResultRow
    {
        [DataMember]
        public Identity RecipeIdentity { get; set; }
        [DataMember]
        public Identity SetupIdentity { get; set; }
        [DataMember]
        public Identity LineIdentity { get; set; }
        /// <summary>
        /// On the wire the order is by name: CycleTime, LineIdentity, RecipeIdentity,
        /// SetupIdentity.
        /// </summary>
        [DataMember]
        public int CycleTime { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                result.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                result.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                result.AppendFormatSafe("CycleTime: '{0}',", this.CycleTime);
            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// BoardIdentity applies to all rows; the line varies per row and is held in each row instead.
    /// </summary>
    [DataContract(Name = "QueryForCycleTimesOfBoardResult", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimesOfBoardResult
    {
        public QueryForCycleTimesOfBoardResult()
        {
            this.Rows = new List<QueryForCycleTimesOfBoardResultRow>();
        }

        [DataMember]
        public Identity BoardIdentity { get; set; }
        [DataMember]
        public List<QueryForCycleTimesOfBoardResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
                result.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());

            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Each row names two boards, a setup, a line and a cycle time; the recipe is held once in the
    /// enclosing result.
    /// </summary>
    [DataContract(Name = "QueryForCycleTimeOfRecipeResultRow", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimeOfRecipeResultRow
    {
        [DataMember]
        public Identity Board1Identity { get; set; }
        [DataMember]
        public Identity Board2Identity { get; set; }
        [DataMember]
        public Identity SetupIdentity { get; set; }
        [DataMember]
        public Identity LineIdentity { get; set; }
        /// <summary>
        /// Same int semantics as the other cycle time members: 0 both for a real zero and for an
        /// absent element.
        /// </summary>
        [DataMember]
        public int CycleTime { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("Board1Identity: '{0}',", this.Board1Identity);
                result.AppendFormatSafe("Board2Identity: '{0}',", this.Board2Identity);
                result.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                result.AppendFormatSafe("LineIdentity: '{0}',", this.LineIdentity);
                result.AppendFormatSafe("CycleTime: '{0}',", this.CycleTime);
            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// RecipeIdentity applies to every row, whose members vary per board pair, setup and line.
    /// </summary>
    [DataContract(Name = "QueryForCycleTimeOfRecipeResult", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCycleTimeOfRecipeResult
    {
        public QueryForCycleTimeOfRecipeResult()
        {
            this.Rows = new List<QueryForCycleTimeOfRecipeResultRow>();
        }

        [DataMember]
        public Identity RecipeIdentity { get; set; }
        [DataMember]
        public List<QueryForCycleTimeOfRecipeResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                result.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());

            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Holds a single shape and a single BoardIdentity, so a shape tied to several boards can only
    /// appear as several rows.
    /// </summary>
    [DataContract(Name = "QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow
    {
        [DataMember]
        public Identity ComponentShapeIdentity { get; set; }
        [DataMember]
        public Identity BoardIdentity { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                result.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
            }
            catch{}
            return result.ToString();
        }
    }

    /// <summary>
    /// Rows-only wrapper; the shape and board pairs live entirely in the rows.
    /// </summary>
    [DataContract(Name = "QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult
    {
        public QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult()
        {
            this.Rows = new List<QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow>();
        }

        [DataMember]
        public List<QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow> Rows { get; set; }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                // As in the other Rows-only wrappers, a throwing Log() makes this method return an
                // empty string rather than propagate the exception.
                result.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());

            }
            catch{}
            return result.ToString();
        }
    }
}
