/*
 * Defines data contracts that carry the results of several queries. Each result class records the
 * identities of the object that was queried and a Rows list of row objects. DataContractSerializer
 * builds the XML from the Name and Namespace in each DataContract attribute and from each
 * DataMember, so those attributes, not the C# names, fix the wire format. Every class overrides
 * ToString to build a one-line text of Name: 'value', pairs through AppendFormatSafe, and each
 * result class passes its Rows through Log. The classes share no state, and no call order is
 * required.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
using Cyretix.As.Oib.Common.Utilities;

/// <summary>
/// The Name in the DataContract attribute is what appears in the XML, so renaming the C# class
/// leaves the wire format alone. Changing Name or the contract namespace breaks any peer that
/// expects the current element names.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryRecipesForBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryRecipesForBoardResultRow
{
	/// <summary>
	/// Only members marked with DataMember are serialized in an attributed data contract, so
	/// dropping this attribute silently removes RecipeIdentity from the message.
	/// </summary>
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity RecipeIdentity { get; set; }
	/// <summary>
	/// The text has the shape RecipeIdentity: '&lt;value&gt;', with a trailing comma. Every
	/// ToString in this file uses the same shape, so pieces from nested objects read alike in a
	/// log.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		// The empty catch drops any exception raised while formatting. The method then returns
		// whatever was appended before it, possibly an empty string, so ToString does not throw
		// out of this block.
		try
		{
			sb.AppendFormatSafe("RecipeIdentity: '{0}',", RecipeIdentity);
		}
		catch
		{
		}
		// Reached both on success and after a swallowed exception, so the string may be partial.
		return sb.ToString();
	}
}
/// <summary>
/// The result pairs the identity of the queried board with a list of rows. With no explicit Order,
/// the members serialize alphabetically: BoardIdentity, then Rows.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryRecipesForBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryRecipesForBoardResult
{
	/// <summary>
	/// DataContractSerializer does not run constructors when it deserializes, so this
	/// initialisation applies only to objects built with new. If a received message lacks the Rows
	/// element, Rows stays null on the deserialized object.
	/// </summary>
	public QueryRecipesForBoardResult()
	{
		// Starting with an empty list lets the producing side fill the result with Rows.Add
		// without first checking for null.
		Rows = new System.Collections.Generic.List<QueryRecipesForBoardResultRow>();
	}
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity BoardIdentity { get; set; }
	/// <summary>
	/// The setter is public, so the serializer and callers can replace the whole list, including
	/// with null. Code reading Rows on a received object should not assume it is non-null.
	/// </summary>
	[System.Runtime.Serialization.DataMember]
	public System.Collections.Generic.List<QueryRecipesForBoardResultRow> Rows { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
			// Any exception from Log lands in the catch below. The text then holds only the
			// BoardIdentity part appended before it.
			sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// A row of three identities with no Order set, so they serialize alphabetically:
/// ProductionScheduleIdentity, RecipeIdentity, SetupIdentity. Here that matches the declaration
/// order.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryProductionSchedulesForLineResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryProductionSchedulesForLineResultRow
{
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ProductionScheduleIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity RecipeIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity SetupIdentity { get; set; }
	/// <summary>
	/// ToString prints the three identities in the same order as the XML, each followed by a comma.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("ProductionScheduleIdentity: '{0}',", ProductionScheduleIdentity);
			sb.AppendFormatSafe("RecipeIdentity: '{0}',", RecipeIdentity);
			sb.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// LineIdentity is written before Rows because members with the same default order are sorted by
/// name, and L sorts before R.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryProductionSchedulesForLineResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryProductionSchedulesForLineResult
{
	/// <summary>
	/// This constructor initialises Rows only when the object is built with new, not when it is
	/// deserialized.
	/// </summary>
	public QueryProductionSchedulesForLineResult()
	{
		Rows = new System.Collections.Generic.List<QueryProductionSchedulesForLineResultRow>();
	}
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity LineIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public System.Collections.Generic.List<QueryProductionSchedulesForLineResultRow> Rows { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("LineIdentity: '{0}',", LineIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// Members serialize alphabetically, so ComponentIdentity precedes PlacementListIdentity in the XML
/// even though it is declared second.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryPlacementListsForComponentShapeResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryPlacementListsForComponentShapeResultRow
{
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity PlacementListIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentIdentity { get; set; }
	/// <summary>
	/// Builds its text starting with ComponentIdentity, the same order as the XML rather than the
	/// declaration order.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
			sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// The result holds the queried shape identity and the rows. They serialize as
/// ComponentShapeIdentity, then Rows.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryPlacementListsForComponentShapeResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryPlacementListsForComponentShapeResult
{
	/// <summary>
	/// Newly constructed results start with an empty, non-null Rows list.
	/// </summary>
	public QueryPlacementListsForComponentShapeResult()
	{
		Rows = new System.Collections.Generic.List<QueryPlacementListsForComponentShapeResultRow>();
	}
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentShapeIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public System.Collections.Generic.List<QueryPlacementListsForComponentShapeResultRow> Rows { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// This row mixes default-order and Order = 1 members. PlacementListIdentity has the default order
/// and is written first. The Order = 1 members follow, sorted by name: CountOmitted, CountPlaced,
/// CountTotal.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryPlacementListsForComponentResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryPlacementListsForComponentResultRow
{
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity PlacementListIdentity { get; set; }

	/// <summary>
	/// Order = 1 places this member after every member without an explicit Order, whatever its
	/// name. Within the Order = 1 group, names decide the order again.
	/// </summary>
	[System.Runtime.Serialization.DataMember(Order = 1)]
	public int CountPlaced { get; set; }

	[System.Runtime.Serialization.DataMember(Order = 1)]
	public int CountOmitted { get; set; }

	/// <summary>
	/// Nothing here ties CountTotal to CountPlaced plus CountOmitted. Whatever values the sender
	/// sets are carried as they are.
	/// </summary>
	[System.Runtime.Serialization.DataMember(Order = 1)]
	public int CountTotal { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// With default order the members serialize as ComponentIdentity, ComponentShapeIdentity, Rows, the
/// same order that ToString uses.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryPlacementListsForComponentResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryPlacementListsForComponentResult
{
	/// <summary>
	/// Rows is non-null only for instances created through this constructor.
	/// </summary>
	public QueryPlacementListsForComponentResult()
	{
		Rows = new System.Collections.Generic.List<QueryPlacementListsForComponentResultRow>();
	}
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentShapeIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public System.Collections.Generic.List<QueryPlacementListsForComponentResultRow> Rows { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
			sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// A row with a single identity. An empty Rows list in the owning result is accepted as is, because
/// nothing here rejects it.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryNozzlesForComponentResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryNozzlesForComponentResultRow
{
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity NozzleTypeIdentity { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("NozzleTypeIdentity: '{0}',", NozzleTypeIdentity);
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// Carries the component identity and the shape identity once on the result, alongside the list of
/// single-identity rows.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryNozzlesForComponentResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryNozzlesForComponentResult
{
	/// <summary>
	/// This is the same Rows initialisation as in the other results, and deserialization bypasses
	/// it in the same way.
	/// </summary>
	public QueryNozzlesForComponentResult()
	{
		Rows = new System.Collections.Generic.List<QueryNozzlesForComponentResultRow>();
	}
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentShapeIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public System.Collections.Generic.List<QueryNozzlesForComponentResultRow> Rows { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
			sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// A row holding one TableIdentity, printed by ToString in the usual Name: 'value', form.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryForTablesNotReferencedBySetupsResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForTablesNotReferencedBySetupsResultRow
{
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity TableIdentity { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("TableIdentity: '{0}',", TableIdentity);
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// Unlike the other results in this file, it has no identity of a queried object and carries only
/// Rows.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryForTablesNotReferencedBySetupsResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForTablesNotReferencedBySetupsResult
{
	/// <summary>
	/// An empty list here and an empty Rows element in XML both mean no rows. A missing element
	/// leaves Rows null after deserialization.
	/// </summary>
	public QueryForTablesNotReferencedBySetupsResult()
	{
		Rows = new System.Collections.Generic.List<QueryForTablesNotReferencedBySetupsResultRow>();
	}
	[System.Runtime.Serialization.DataMember]
	public System.Collections.Generic.List<QueryForTablesNotReferencedBySetupsResultRow> Rows { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			// The whole text comes from Log, so an exception there yields an empty string.
			sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// Twelve data members in two order groups. The default group is written alphabetically: Angle,
/// ComponentIdentity, ComponentShapeIdentity, Exclusive, Level, OffsetX, OffsetY, Omit,
/// ReferenceDesignator. The Order = 1 group follows: Align, Glue, Teach.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow
{
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentShapeIdentity { get; set; }
	/// <summary>
	/// A plain string with no length or null check. A null value is still a valid state for the
	/// serializer.
	/// </summary>
	[System.Runtime.Serialization.DataMember]
	public string ReferenceDesignator { get; set; }
	/// <summary>
	/// Plain doubles with no unit or range enforced here. The serializer writes them as xs:double,
	/// so NaN and infinities also pass through.
	/// </summary>
	[System.Runtime.Serialization.DataMember]
	public double OffsetX { get; set; }
	[System.Runtime.Serialization.DataMember]
	public double OffsetY { get; set; }
	[System.Runtime.Serialization.DataMember]
	public int Level { get; set; }
	[System.Runtime.Serialization.DataMember]
	public double Angle { get; set; }
	[System.Runtime.Serialization.DataMember]
	public bool Omit { get; set; }
	[System.Runtime.Serialization.DataMember]
	public bool Exclusive { get; set; }

	/// <summary>
	/// Order = 1 puts Glue, together with Align and Teach, after all nine default-order members in
	/// the XML, whatever their names.
	/// </summary>
	[System.Runtime.Serialization.DataMember(Order = 1)]
	public bool Glue { get; set; }

	[System.Runtime.Serialization.DataMember(Order = 1)]
	public bool Align { get; set; }

	[System.Runtime.Serialization.DataMember(Order = 1)]
	public bool Teach { get; set; }
	/// <summary>
	/// Prints the members in declaration order, starting with ComponentIdentity and
	/// ReferenceDesignator. The log text and the alphabetical XML therefore list them differently.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
			sb.AppendFormatSafe("ReferenceDesignator: '{0}',", ReferenceDesignator);
			sb.AppendFormatSafe("OffsetX: '{0}',", OffsetX);
			sb.AppendFormatSafe("OffsetY: '{0}',", OffsetY);
			sb.AppendFormatSafe("Level: '{0}',", Level);
			sb.AppendFormatSafe("Angle: '{0}',", Angle);
			sb.AppendFormatSafe("Omit: '{0}',", Omit);
			sb.AppendFormatSafe("Exclusive: '{0}',", Exclusive);
			sb.AppendFormatSafe("Glue: '{0}',", Glue);
			sb.AppendFormatSafe("Align: '{0}',", Align);
			sb.AppendFormatSafe("Teach: '{0}',", Teach);
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// The result holds one PlacementListIdentity, stored once on the result rather than per row, and
/// the coordinate rows.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult
{
	/// <summary>
	/// Initialises Rows for instances created with new. A deserialized instance relies on the XML
	/// for it.
	/// </summary>
	public QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult()
	{
		Rows = new System.Collections.Generic.List<QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow>();
	}
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity PlacementListIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public System.Collections.Generic.List<QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow> Rows { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// The same coordinate and flag fields as the earlier coordinate row, without the two identities.
/// The owning result holds ComponentIdentity once instead. The XML order is Angle, Exclusive,
/// Level, OffsetX, OffsetY, Omit, ReferenceDesignator, then Align, Glue, Teach.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow
{
	/// <summary>
	/// Serialized after Omit and before the Order = 1 flags, because names are sorted within the
	/// default group.
	/// </summary>
	[System.Runtime.Serialization.DataMember]
	public string ReferenceDesignator { get; set; }
	[System.Runtime.Serialization.DataMember]
	public double OffsetX { get; set; }
	[System.Runtime.Serialization.DataMember]
	public double OffsetY { get; set; }
	[System.Runtime.Serialization.DataMember]
	public int Level { get; set; }
	[System.Runtime.Serialization.DataMember]
	public double Angle { get; set; }
	[System.Runtime.Serialization.DataMember]
	public bool Omit { get; set; }
	[System.Runtime.Serialization.DataMember]
	public bool Exclusive { get; set; }

	/// <summary>
	/// This belongs to the Order = 1 group, so Glue is written after ReferenceDesignator even
	/// though G sorts before R. Order takes precedence over the name.
	/// </summary>
	[System.Runtime.Serialization.DataMember(Order = 1)]
	public bool Glue { get; set; }

	[System.Runtime.Serialization.DataMember(Order = 1)]
	public bool Align { get; set; }

	[System.Runtime.Serialization.DataMember(Order = 1)]
	public bool Teach { get; set; }
	/// <summary>
	/// Prints ten members in declaration order, starting with ReferenceDesignator, which differs
	/// from the alphabetical XML order.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("ReferenceDesignator: '{0}',", ReferenceDesignator);
			sb.AppendFormatSafe("OffsetX: '{0}',", OffsetX);
			sb.AppendFormatSafe("OffsetY: '{0}',", OffsetY);
			sb.AppendFormatSafe("Level: '{0}',", Level);
			sb.AppendFormatSafe("Angle: '{0}',", Angle);
			sb.AppendFormatSafe("Omit: '{0}',", Omit);
			sb.AppendFormatSafe("Exclusive: '{0}',", Exclusive);
			sb.AppendFormatSafe("Glue: '{0}',", Glue);
			sb.AppendFormatSafe("Align: '{0}',", Align);
			sb.AppendFormatSafe("Teach: '{0}',", Teach);
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// PlacementListIdentity and ComponentIdentity are stored once on the result, not per row. They
/// serialize as ComponentIdentity, PlacementListIdentity, Rows.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult
{
	/// <summary>
	/// A fresh instance has an empty Rows list. After deserialization Rows can be null if the
	/// element was absent.
	/// </summary>
	public QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult()
	{
		Rows = new System.Collections.Generic.List<QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow>();
	}
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity PlacementListIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public System.Collections.Generic.List<QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow> Rows { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			// ToString prints PlacementListIdentity before ComponentIdentity, the reverse of their
			// XML order.
			sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
			sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// A row holding only a ReferenceDesignator string. Duplicate designators across rows are not
/// detected anywhere here.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryForRefDesignatorsOfComponentOnPlaceListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForRefDesignatorsOfComponentOnPlaceListResultRow
{
	[System.Runtime.Serialization.DataMember]
	public string ReferenceDesignator { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("ReferenceDesignator: '{0}',", ReferenceDesignator);
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// It has the same two identities as the coordinate result, but each row carries only a designator
/// string.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryForRefDesignatorsOfComponentOnPlaceListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForRefDesignatorsOfComponentOnPlaceListResult
{
	public QueryForRefDesignatorsOfComponentOnPlaceListResult()
	{
		Rows = new System.Collections.Generic.List<QueryForRefDesignatorsOfComponentOnPlaceListResultRow>();
	}
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity PlacementListIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public System.Collections.Generic.List<QueryForRefDesignatorsOfComponentOnPlaceListResultRow> Rows { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
			sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// This row serializes as ComponentShapeIdentity, CountAlternativeComponent, CountDefaultComponent,
/// alphabetically rather than in declaration order.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryForQuantityOfComponentOnPlacementListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForQuantityOfComponentOnPlacementListResultRow
{
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentShapeIdentity { get; set; }
	/// <summary>
	/// The counts are plain int values with no range check, so zero or negative values are
	/// serialized as given.
	/// </summary>
	[System.Runtime.Serialization.DataMember]
	public int CountDefaultComponent { get; set; }
	[System.Runtime.Serialization.DataMember]
	public int CountAlternativeComponent { get; set; }
	/// <summary>
	/// Builds its text in declaration order, printing CountDefaultComponent before
	/// CountAlternativeComponent.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
			sb.AppendFormatSafe("CountDefaultComponent: '{0}',", CountDefaultComponent);
			sb.AppendFormatSafe("CountAlternativeComponent: '{0}',", CountAlternativeComponent);
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// Holds a placement list identity and a component identity once on the result, plus the per-shape
/// count rows.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryForQuantityOfComponentOnPlacementListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForQuantityOfComponentOnPlacementListResult
{
	/// <summary>
	/// Rows starts empty and non-null only on this construction path.
	/// </summary>
	public QueryForQuantityOfComponentOnPlacementListResult()
	{
		Rows = new System.Collections.Generic.List<QueryForQuantityOfComponentOnPlacementListResultRow>();
	}
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity PlacementListIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity ComponentIdentity { get; set; }
	[System.Runtime.Serialization.DataMember]
	public System.Collections.Generic.List<QueryForQuantityOfComponentOnPlacementListResultRow> Rows { get; set; }
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
			sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
			sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
		}
		catch
		{
		}
		return sb.ToString();
	}
}
/// <summary>
/// A row with a single PlacementListIdentity member, serialized under the row contract name in the
/// shared contract namespace.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name = "QueryForPlacementListsOfBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
public class QueryForPlacementListsOfBoardResultRow
{
	[System.Runtime.Serialization.DataMember]
	public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.General.Identity PlacementListIdentity { get; set; }
	/// <summary>
	/// Returns PlacementListIdentity: '&lt;value&gt;', or an empty string if formatting throws.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		try
		{
			sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
		}
		catch
		{
		}
		return sb.ToString();
	}
}
}
