using System;
using System.Collections.Generic;
using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Constants;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Utilities.Queries;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Components;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.ComponentShapes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Nozzles;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Placement;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.ReferenceData;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Setups;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placements by placement
/// list for pick and place optimising algorithm
/// </summary>
[DataContract(Name = "QueryForPlacementListsOfBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForPlacementListsOfBoardResult
{

    /// <summary>
    /// Constructor
    /// </summary>
    public QueryForPlacementListsOfBoardResult()
    {
		// Starts each new instance with an empty list, so code that builds a result can call
		// Rows.Add right away. This does not apply to instances created by WCF deserialization,
		// which skips constructors.
		Rows = new List<QueryForPlacementListsOfBoardResultRow>();
    }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity BoardIdentity { get; set; }

    /// <summary>
    /// Result rows
    /// </summary>
    [DataMember]
	public List<QueryForPlacementListsOfBoardResultRow> Rows { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		// The try block keeps ToString from throwing. Logging a half-filled result must never
		// break the call that logs it.
		try
		{
			// Any exception stops the append sequence, and the catch below hands back whatever
			// text was built up to that point, so a log line can end after the board identity
			// alone.
			sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
			// Rows is set in the constructor, but DataContractSerializer does not run constructors
			// on deserialization. A message without this member can leave Rows null here, and the
			// catch then shortens the log string.
			sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
		}
		catch { }

		// An empty string comes back only when the first append fails. Every other failure returns
		// the fields rendered so far.
		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placements and omissions on a board
/// </summary>
[DataContract(Name = "QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow
{
	/// <summary>
	/// Full amount of placements
	/// </summary>
	[DataMember]
	public int CountPlaced { get; set; }

	/// <summary>
	/// Filled amount of omissions
	/// </summary>
	[DataMember]
	public int CountOmitted { get; set; }

	/// <summary>
	/// Full amount of placements and omissions
	/// </summary>
	[DataMember]
	public int CountTotal { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			// Each field is rendered as Name: 'value', with a trailing comma. A result's log
			// string embeds its rows' strings inside its own Rows: '...' segment.
			sb.AppendFormatSafe("CountPlaced: '{0}',", this.CountPlaced);
			sb.AppendFormatSafe("CountOmitted: '{0}',", this.CountOmitted);
			// CountTotal is carried exactly as the query supplied it and is never recomputed from
			// the other two counts. For example, 40 placed and 2 omitted arrive as 42 only if the
			// query sent 42.
			sb.AppendFormatSafe("CountTotal: '{0}',", this.CountTotal);
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placements and omissions on a board
/// </summary>
[DataContract(Name = "QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult
{

    /// <summary>
    /// Constructor
    /// </summary>
    public QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult()
    {
		// Empty until the query fills it. A board with no matching placements yields an empty list
		// rather than null on the side that builds the result.
		Rows = new List<QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow>();
    }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity BoardIdentity { get; set; }

    /// <summary>
    /// Result rows
    /// </summary>
    [DataMember]
	public List<QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow> Rows { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
			// Has the same null and partial-output behaviour as the other Rows logging. Each row's
			// text is produced by that row's own ToString.
			sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placed components of one board,
/// grouped by component type
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow
{

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity ComponentIdentity { get; set; }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity ComponentShapeIdentity { get; set; }

    /// <summary>
    /// Counter
    /// </summary>
    [DataMember]
    public int CountPlaced { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			// Logs the shape before the component, which is the reverse of the declaration order.
			// Readers of existing logs rely on this order, so keep it when adding fields.
			sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
			sb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
			sb.AppendFormatSafe("CountPlaced: '{0}',", this.CountPlaced);
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placed components of one board,
/// grouped by component type
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult
{

    /// <summary>
    /// Constructor
    /// </summary>
    public QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult()
    {
		// New instances always start with an empty list. An empty list means no component types
		// were placed on the placement list.
		Rows = new List<QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow>();
    }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity PlacementListIdentity { get; set; }

    /// <summary>
    /// Result rows
    /// </summary>
    [DataMember]
	public List<QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow> Rows { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			sb.AppendFormatSafe("PlacementListIdentity: '{0}',", this.PlacementListIdentity);
			// Only the list identity and the rows are logged, so the log gives no direct way to
			// tell this result from the board variant other than the label PlacementListIdentity.
			sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placed components of one board,
/// grouped by component type
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow
{

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity ComponentIdentity { get; set; }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity ComponentShapeIdentity { get; set; }

    /// <summary>
    /// Counter
    /// </summary>
    [DataMember]
    public int CountPlaced { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			// Uses the same shape-first order as the placement-list row, so board and
			// placement-list logs line up field by field.
			sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
			sb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
			sb.AppendFormatSafe("CountPlaced: '{0}',", this.CountPlaced);
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placed components of one board,
/// grouped by component type
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult
{

    /// <summary>
    /// Constructor
    /// </summary>
    public QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult()
    {
		// Gives new instances an empty row list, so a board with no placed components yields zero
		// rows.
		Rows = new List<QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow>();
    }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity BoardIdentity { get; set; }

    /// <summary>
    /// Result rows
    /// </summary>
    [DataMember]
	public List<QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow> Rows { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placed components of one board,
/// grouped by component type
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow
{

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity ComponentShapeIdentity { get; set; }

    /// <summary>
    /// Counter
    /// </summary>
    [DataMember]
    public int CountPlaced { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			// A row holds only a shape and its count. Component identity is not part of this
			// grouping.
			sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
			sb.AppendFormatSafe("CountPlaced: '{0}',", this.CountPlaced);
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placed components of one board,
/// grouped by component type
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult
{

    /// <summary>
    /// Constructor
    /// </summary>
    public QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult()
    {
		// Starts new instances with an empty list, for the same reason as the other result types.
		Rows = new List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow>();
    }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity PlacementListIdentity { get; set; }

    /// <summary>
    /// Result rows
    /// </summary>
    [DataMember]
	public List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow> Rows { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			sb.AppendFormatSafe("PlacementListIdentity: '{0}',", this.PlacementListIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placed components of one board,
/// grouped by component type
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow
{

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity ComponentShapeIdentity { get; set; }

    /// <summary>
    /// Counter
    /// </summary>
    [DataMember]
    public int CountPlaced { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			// Logs in the same layout as the placement-list shape row, so the two read alike.
			sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
			sb.AppendFormatSafe("CountPlaced: '{0}',", this.CountPlaced);
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placed components of one board,
/// grouped by component type
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult
{

    /// <summary>
    /// Constructor
    /// </summary>
    public QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult()
    {
		// Starts new instances with an empty list, as the other results do.
		Rows = new List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow>();
    }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity BoardIdentity { get; set; }

    /// <summary>
    /// Result rows
    /// </summary>
    [DataMember]
	public List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow> Rows { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placements and omissions
/// of a placement list grouped by component type and component shape
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow
{
    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity ComponentIdentity { get; set; }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity ComponentShapeIdentity { get; set; }

    /// <summary>
    /// Count Placed
    /// </summary>
    [DataMember]
    public int CountPlaced { get; set; }

    /// <summary>
    /// Count Omitted
    /// </summary>
    [DataMember]
    public int CountOmitted { get; set; }

    /// <summary>
    /// Count Total
    /// </summary>
    [DataMember]
    public int CountTotal { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			// The three counts are written in the order placed, omitted, total. For example, a row
			// of 10 placed and 1 omitted logs as CountPlaced: '10',CountOmitted: '1',CountTotal:
			// '11', when the query supplied 11.
			sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
			sb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
			sb.AppendFormatSafe("CountPlaced: '{0}',", this.CountPlaced);
			sb.AppendFormatSafe("CountOmitted: '{0}',", this.CountOmitted);
			sb.AppendFormatSafe("CountTotal: '{0}',", this.CountTotal);
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placements and omissions
/// of a placement list grouped by component type and component shape
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult
{

    /// <summary>
    /// Constructor
    /// </summary>
    public QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult()
    {
		// Starts new instances with an empty list. Each row is one component and shape pair.
		Rows = new List<QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow>();
    }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity PlacementListIdentity { get; set; }

    /// <summary>
    /// Result rows
    /// </summary>
    [DataMember]
	public List<QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow> Rows { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			sb.AppendFormatSafe("PlacementListIdentity: '{0}',", this.PlacementListIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placements and omissions
/// grouped by component type and component shape
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow
{
    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity ComponentIdentity { get; set; }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity ComponentShapeIdentity { get; set; }

    /// <summary>
    /// Count Placed
    /// </summary>
    [DataMember]
    public int CountPlaced { get; set; }

    /// <summary>
    /// Count Omitted
    /// </summary>
    [DataMember]
    public int CountOmitted { get; set; }

    /// <summary>
    /// Count Total
    /// </summary>
    [DataMember]
    public int CountTotal { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			// Keeps the same field order as the placement-list row with counts.
			sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
			sb.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
			sb.AppendFormatSafe("CountPlaced: '{0}',", this.CountPlaced);
			sb.AppendFormatSafe("CountOmitted: '{0}',", this.CountOmitted);
			sb.AppendFormatSafe("CountTotal: '{0}',", this.CountTotal);
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving the number of placements and omissions
/// grouped by component type and component shape
/// </summary>
[DataContract(Name = "QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult
{

    /// <summary>
    /// Constructor
    /// </summary>
    public QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult()
    {
		// Starts new instances with an empty list, as the placement-list variant does.
		Rows = new List<QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow>();
    }

    /// <summary>
    /// Identity
    /// </summary>
    [DataMember]
    public Identity BoardIdentity { get; set; }

    /// <summary>
    /// Result rows
    /// </summary>
    [DataMember]
	public List<QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow> Rows { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			sb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving all nozzles based on
/// setups that are parametrized as nozzle changers
/// </summary>
[DataContract(Name = "QueryForNozzlesInNozzleChangersOfSetupsResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNozzlesInNozzleChangersOfSetupsResultRow
{

    /// <summary>
    /// NozzleTypeIdentity
    /// </summary>
    [DataMember]
    public Identity NozzleTypeIdentity { get; set; }

    /// <summary>
    /// is fixed when true
    /// </summary>
    [DataMember]
    public bool NozzleIsFixed { get; set; }

    /// <summary>
    /// SetupIdentity
    /// </summary>
    [DataMember]
    public Identity SetupIdentity { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			// NozzleIsFixed is a bool, so it always renders as True or False and never as empty.
			sb.AppendFormatSafe("NozzleTypeIdentity: '{0}',", this.NozzleTypeIdentity);
			sb.AppendFormatSafe("NozzleIsFixed: '{0}',", this.NozzleIsFixed);
			sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving all nozzles based on
/// setups that are parametrized as nozzle changers
/// </summary>
[DataContract(Name = "QueryForNozzlesInNozzleChangersOfSetupsResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNozzlesInNozzleChangersOfSetupsResult
{

    /// <summary>
    /// Constructor
    /// </summary>
    public QueryForNozzlesInNozzleChangersOfSetupsResult()
    {
		// This result carries no board or list identity. Rows alone tell which setup each nozzle
		// came from.
		Rows = new List<QueryForNozzlesInNozzleChangersOfSetupsResultRow>();
    }

    /// <summary>
    /// Result rows
    /// </summary>
    [DataMember]
	public List<QueryForNozzlesInNozzleChangersOfSetupsResultRow> Rows { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			// This is the only field logged, so a failure here produces an empty string.
			sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving all nozzles based on
/// setups that are parametrized as heads
/// </summary>
[DataContract(Name = "QueryForNozzlesInHeadsOfSetupsResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNozzlesInHeadsOfSetupsResultRow
{

    /// <summary>
    /// NozzleTypeIdentity
    /// </summary>
    [DataMember]
    public Identity NozzleTypeIdentity { get; set; }

    /// <summary>
    /// SetupIdentity
    /// </summary>
    [DataMember]
    public Identity SetupIdentity { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			// Unlike the nozzle-changer row, this row has no fixed flag.
			sb.AppendFormatSafe("NozzleTypeIdentity: '{0}',", this.NozzleTypeIdentity);
			sb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving all nozzles based on
/// setups that are parametrized as heads
/// </summary>
[DataContract(Name = "QueryForNozzlesInHeadsOfSetupsResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForNozzlesInHeadsOfSetupsResult
{

    /// <summary>
    /// Constructor
    /// </summary>
    public QueryForNozzlesInHeadsOfSetupsResult()
    {
		// Starts new instances with an empty list. No identity field sits beside it.
		Rows = new List<QueryForNozzlesInHeadsOfSetupsResultRow>();
    }

    /// <summary>
    /// Result rows
    /// </summary>
    [DataMember]
	public List<QueryForNozzlesInHeadsOfSetupsResultRow> Rows { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving all groups which are used in jobs or production schedules with a particuar recipe
/// </summary>
[DataContract(Name = "QueryForJobsAndProductionSchedulesUsingRecipeResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForJobsAndProductionSchedulesUsingRecipeResultRow
{

    /// <summary>
    /// The identity of the job or production schedule that uses the recipe. One row pairs it with
    /// the recipe identity below.
    /// </summary>
    [DataMember]
    public Identity JobOrProductionScheduleIdentity { get; set; }

    /// <summary>
    /// The recipe identity for this row. Several rows may name the same recipe when it is used by
    /// more than one job or schedule.
    /// </summary>
    [DataMember]
    public Identity RecipeIdentity { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			sb.AppendFormatSafe("JobOrProductionScheduleIdentity: '{0}',", this.JobOrProductionScheduleIdentity);
			sb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
		}
		catch { }

		return sb.ToString();
	}
}

/// <summary>
/// Contains the result of a predefined data query for retrieving all groups which are used in jobs or production schedules with a particuar recipe
/// </summary>
[DataContract(Name = "QueryForJobsAndProductionSchedulesUsingRecipeResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForJobsAndProductionSchedulesUsingRecipeResult
{

    /// <summary>
    /// Constructor
    /// </summary>
    public QueryForJobsAndProductionSchedulesUsingRecipeResult()
    {
		// Both lists are created here, so new instances never hold null in either. After
		// deserialization either one can be null if it is absent from the message.
		RecipeIdentities = new List<Identity>();
		Rows = new List<QueryForJobsAndProductionSchedulesUsingRecipeResultRow>();
    }

    /// <summary>
    /// Recipe Identities of the blocking recipes
    /// </summary>
    [DataMember]
	public List<Identity> RecipeIdentities { get; set; }

    /// <summary>
    /// Result rows
    /// </summary>
    [DataMember]
	public List<QueryForJobsAndProductionSchedulesUsingRecipeResultRow> Rows { get; set; }

	/// <summary>
	/// String representation of instance
	/// </summary>
	/// <returns>Log string</returns>
	public override string ToString()
	{
		var sb = new StringBuilder();

		try
		{
			// If RecipeIdentities fails to render, the catch skips the Rows segment as well,
			// because the two appends run in sequence.
			sb.AppendFormatSafe("RecipeIdentities: '{0}',", this.RecipeIdentities.Log());
			sb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
		}
		catch { }

		return sb.ToString();
	}
}


}
