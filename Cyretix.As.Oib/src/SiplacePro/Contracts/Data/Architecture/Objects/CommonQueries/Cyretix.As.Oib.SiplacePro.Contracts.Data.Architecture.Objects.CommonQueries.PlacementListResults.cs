/*
 * Defines the serializable result shapes for a set of lookup queries. Each result class carries
 * the identities the query was asked about plus a Rows list, and each row class carries the values
 * of one hit. All classes share one data contract namespace. DataContractSerializer matches them
 * on the wire by contract Name, Namespace and member names rather than by CLR names, so changing
 * any of these breaks peers that exchange these messages. Every ToString builds one line of
 * name/value pairs through AppendFormatSafe, passing lists through Log, inside a catch that
 * discards any exception and returns whatever text was appended before it.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Row for one production schedule found for a line. The contract Name and the shared
    /// Namespace, not the class name, identify this type in a message, so both must stay unchanged
    /// for existing peers to read it.
    /// </summary>
    [DataContract(Name = "QueryProductionSchedulesForLineResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryProductionSchedulesForLineResultRow
    {
        [DataMember] public Identity ProductionScheduleIdentity { get; set; }

        [DataMember] public Identity RecipeIdentity { get; set; }

        [DataMember] public Identity SetupIdentity { get; set; }

        /// <summary>
        /// Each member is appended with the pattern "Name: '{0}',". Entries therefore run together,
        /// separated only by the trailing comma, in the order ProductionScheduleIdentity,
        /// RecipeIdentity, SetupIdentity.
        /// </summary>
        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            // If any append throws, the empty catch swallows it and the method still returns the
            // text built so far, so logging this object never raises from here.
            try {
                sb_.AppendFormatSafe("ProductionScheduleIdentity: '{0}',", ProductionScheduleIdentity);
                sb_.AppendFormatSafe("RecipeIdentity: '{0}',", RecipeIdentity);
                sb_.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Result of the production schedule query: LineIdentity names the line asked about, and Rows
    /// holds one entry per schedule found.
    /// </summary>
    [DataContract(Name = "QueryProductionSchedulesForLineResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryProductionSchedulesForLineResult
    {
        /// <summary>
        /// The list is created here so code that builds a result can call Add at once.
        /// DataContractSerializer does not run constructors when it reads a message, so after
        /// deserialization Rows holds whatever the message carried.
        /// </summary>
        public QueryProductionSchedulesForLineResult()
        {
            Rows = new System.Collections.Generic.List<QueryProductionSchedulesForLineResultRow>();
        }

        [DataMember] public Identity LineIdentity { get; set; }

        /// <summary>
        /// The public setter lets a caller or the serializer replace the list created in the
        /// constructor, including with null.
        /// </summary>
        [DataMember] public System.Collections.Generic.List <QueryProductionSchedulesForLineResultRow> Rows { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("LineIdentity: '{0}',", LineIdentity);
                // The whole list is passed through Log before formatting, so all rows appear
                // inside the single Rows entry of the text.
                sb_.AppendFormatSafe("Rows: '{0}',", Rows.Log());

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Row pairing a placement list with a component, returned for a component shape query.
    /// </summary>
    [DataContract(Name = "QueryPlacementListsForComponentShapeResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryPlacementListsForComponentShapeResultRow
    {
        [DataMember] public Identity PlacementListIdentity { get; set; }

        [DataMember] public Identity ComponentIdentity { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                // ComponentIdentity is written before PlacementListIdentity, which is the reverse
                // of the declaration order. The log text follows this order, not the property
                // order.
                sb_.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb_.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Result of the component shape query: ComponentShapeIdentity echoes the shape asked about,
    /// and Rows lists the placement lists with the component in each.
    /// </summary>
    [DataContract(Name = "QueryPlacementListsForComponentShapeResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryPlacementListsForComponentShapeResult
    {
        public QueryPlacementListsForComponentShapeResult()
        {
            Rows = new System.Collections.Generic.List<QueryPlacementListsForComponentShapeResultRow>();
        }

        [DataMember] public Identity ComponentShapeIdentity { get; set; }

        [DataMember] public System.Collections.Generic.List <QueryPlacementListsForComponentShapeResultRow> Rows { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb_.AppendFormatSafe("Rows: '{0}',", Rows.Log());

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Row for one placement list that uses a component, with its placed, omitted and total counts.
    /// </summary>
    [DataContract(Name = "QueryPlacementListsForComponentResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryPlacementListsForComponentResultRow
    {
        [DataMember] public Identity PlacementListIdentity { get; set; }

        /// <summary>
        /// Order = 1 puts the three counts after every member without an Order when
        /// DataContractSerializer writes them, and each group is sorted alphabetically. The element
        /// order is therefore PlacementListIdentity, CountOmitted, CountPlaced, CountTotal. Moving
        /// a count into the unordered group would change that sequence on the wire.
        /// </summary>
        [DataMember(Order = 1)] public int CountPlaced { get; set; }

        [DataMember(Order = 1)] public int CountOmitted { get; set; }

        [DataMember(Order = 1)] public int CountTotal { get; set; }

        /// <summary>
        /// Only PlacementListIdentity goes into the text; the three counts are not part of it.
        /// </summary>
        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Result of the component query. It carries both the component and its shape identity next to
    /// the rows, so a reader does not need to look up the shape separately.
    /// </summary>
    [DataContract(Name = "QueryPlacementListsForComponentResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryPlacementListsForComponentResult
    {
        public QueryPlacementListsForComponentResult()
        {
            Rows = new System.Collections.Generic.List<QueryPlacementListsForComponentResultRow>();
        }

        /// <summary>
        /// Unordered members are written alphabetically, so ComponentIdentity,
        /// ComponentShapeIdentity and Rows keep that element order whatever the declaration order.
        /// </summary>
        [DataMember] public Identity ComponentIdentity { get; set; }

        [DataMember] public Identity ComponentShapeIdentity { get; set; }

        [DataMember] public System.Collections.Generic.List <QueryPlacementListsForComponentResultRow> Rows { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb_.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb_.AppendFormatSafe("Rows: '{0}',", Rows.Log());

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Row naming one nozzle type found for a component.
    /// </summary>
    [DataContract(Name = "QueryNozzlesForComponentResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryNozzlesForComponentResultRow
    {
        [DataMember] public Identity NozzleTypeIdentity { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("NozzleTypeIdentity: '{0}',", NozzleTypeIdentity);

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Result of the nozzle query for a component. Its layout matches the placement list result for
    /// a component: two identities plus Rows.
    /// </summary>
    [DataContract(Name = "QueryNozzlesForComponentResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryNozzlesForComponentResult
    {
        public QueryNozzlesForComponentResult()
        {
            // As in the other results, this empty list exists only for objects built in code, not
            // for objects read by the serializer.
            Rows = new System.Collections.Generic.List<QueryNozzlesForComponentResultRow>();
        }

        [DataMember] public Identity ComponentIdentity { get; set; }

        [DataMember] public Identity ComponentShapeIdentity { get; set; }

        [DataMember] public System.Collections.Generic.List <QueryNozzlesForComponentResultRow> Rows { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb_.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb_.AppendFormatSafe("Rows: '{0}',", Rows.Log());

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Row naming one table returned by the query for tables that no setup references.
    /// </summary>
    [DataContract(Name = "QueryForTablesNotReferencedBySetupsResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForTablesNotReferencedBySetupsResultRow
    {
        [DataMember] public Identity TableIdentity { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("TableIdentity: '{0}',", TableIdentity);

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// This result carries no identity of its own, only Rows, so its text holds just the rows
    /// entry.
    /// </summary>
    [DataContract(Name = "QueryForTablesNotReferencedBySetupsResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForTablesNotReferencedBySetupsResult
    {
        public QueryForTablesNotReferencedBySetupsResult()
        {
            Rows = new System.Collections.Generic.List<QueryForTablesNotReferencedBySetupsResultRow>();
        }

        [DataMember] public System.Collections.Generic.List <QueryForTablesNotReferencedBySetupsResultRow> Rows { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("Rows: '{0}',", Rows.Log());

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Row for one reference designator on a placement list. It carries its component and shape
    /// identities, X and Y offsets, level, angle and the Omit, Exclusive, Glue, Align and Teach
    /// flags.
    /// </summary>
    [DataContract(Name = "QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow
    {
        [DataMember] public Identity ComponentIdentity { get; set; }

        [DataMember] public Identity ComponentShapeIdentity { get; set; }

        [DataMember] public string ReferenceDesignator { get; set; }

        [DataMember] public double OffsetX { get; set; }

        [DataMember] public double OffsetY { get; set; }

        [DataMember] public int Level { get; set; }

        [DataMember] public double Angle { get; set; }

        [DataMember] public bool Omit { get; set; }

        [DataMember] public bool Exclusive { get; set; }

        /// <summary>
        /// Serialization order works out as follows. First come the unordered members,
        /// alphabetically: Angle, ComponentIdentity, ComponentShapeIdentity, Exclusive, Level,
        /// OffsetX, OffsetY, Omit, ReferenceDesignator. Then comes the Order = 1 group, also
        /// alphabetically: Align, Glue, Teach.
        /// </summary>
        [DataMember(Order = 1)] public bool Glue { get; set; }

        [DataMember(Order = 1)] public bool Align { get; set; }

        [DataMember(Order = 1)] public bool Teach { get; set; }

        /// <summary>
        /// ComponentShapeIdentity is not written into the text. Every other member is, in
        /// declaration order.
        /// </summary>
        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                // Doubles and bools are passed as values, so OffsetX, OffsetY and Angle appear in
                // whatever form AppendFormatSafe gives them under the current culture settings.
                sb_.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb_.AppendFormatSafe("ReferenceDesignator: '{0}',", ReferenceDesignator);
                sb_.AppendFormatSafe("OffsetX: '{0}',", OffsetX);
                sb_.AppendFormatSafe("OffsetY: '{0}',", OffsetY);
                sb_.AppendFormatSafe("Level: '{0}',", Level);
                sb_.AppendFormatSafe("Angle: '{0}',", Angle);
                sb_.AppendFormatSafe("Omit: '{0}',", Omit);
                sb_.AppendFormatSafe("Exclusive: '{0}',", Exclusive);
                sb_.AppendFormatSafe("Glue: '{0}',", Glue);
                sb_.AppendFormatSafe("Align: '{0}',", Align);
                sb_.AppendFormatSafe("Teach: '{0}',", Teach);

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Result of the reference designator query for one placement list: PlacementListIdentity names
    /// the list, and Rows holds one entry per designator.
    /// </summary>
    [DataContract(Name = "QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult
    {
        public QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult()
        {
            Rows = new System.Collections.Generic.List<QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow>();
        }

        [DataMember] public Identity PlacementListIdentity { get; set; }

        [DataMember] public System.Collections.Generic.List <QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow> Rows { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
                sb_.AppendFormatSafe("Rows: '{0}',", Rows.Log());

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Carries the same placement fields as the row above but no component or shape identity; the
    /// component is given once on the result in ComponentIdentity.
    /// </summary>
    [DataContract(Name = "QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow
    {
        [DataMember] public string ReferenceDesignator { get; set; }

        [DataMember] public double OffsetX { get; set; }

        [DataMember] public double OffsetY { get; set; }

        [DataMember] public int Level { get; set; }

        [DataMember] public double Angle { get; set; }

        [DataMember] public bool Omit { get; set; }

        [DataMember] public bool Exclusive { get; set; }

        /// <summary>
        /// The same Order rule applies here. Glue, Align and Teach follow the seven unordered
        /// members and are sorted among themselves, so the element order ends Align, Glue, Teach
        /// even though Glue is declared first.
        /// </summary>
        [DataMember(Order = 1)] public bool Glue { get; set; }

        [DataMember(Order = 1)] public bool Align { get; set; }

        [DataMember(Order = 1)] public bool Teach { get; set; }

        /// <summary>
        /// All ten members are written in declaration order.
        /// </summary>
        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("ReferenceDesignator: '{0}',", ReferenceDesignator);
                sb_.AppendFormatSafe("OffsetX: '{0}',", OffsetX);
                sb_.AppendFormatSafe("OffsetY: '{0}',", OffsetY);
                sb_.AppendFormatSafe("Level: '{0}',", Level);
                sb_.AppendFormatSafe("Angle: '{0}',", Angle);
                sb_.AppendFormatSafe("Omit: '{0}',", Omit);
                sb_.AppendFormatSafe("Exclusive: '{0}',", Exclusive);
                sb_.AppendFormatSafe("Glue: '{0}',", Glue);
                sb_.AppendFormatSafe("Align: '{0}',", Align);
                sb_.AppendFormatSafe("Teach: '{0}',", Teach);

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Result for one component on one placement list. Both identities are fixed on the result, so
    /// every row belongs to that same pair.
    /// </summary>
    [DataContract(Name = "QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult
    {
        public QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult()
        {
            Rows = new System.Collections.Generic.List<QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow>();
        }

        [DataMember] public Identity PlacementListIdentity { get; set; }

        [DataMember] public Identity ComponentIdentity { get; set; }

        [DataMember] public System.Collections.Generic.List <QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow> Rows { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
                sb_.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb_.AppendFormatSafe("Rows: '{0}',", Rows.Log());

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Row holding only a reference designator string.
    /// </summary>
    [DataContract(Name = "QueryForRefDesignatorsOfComponentOnPlaceListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForRefDesignatorsOfComponentOnPlaceListResultRow
    {
        [DataMember] public string ReferenceDesignator { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("ReferenceDesignator: '{0}',", ReferenceDesignator);

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Result listing the reference designators of one component on one placement list, identified
    /// by PlacementListIdentity and ComponentIdentity.
    /// </summary>
    [DataContract(Name = "QueryForRefDesignatorsOfComponentOnPlaceListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForRefDesignatorsOfComponentOnPlaceListResult
    {
        public QueryForRefDesignatorsOfComponentOnPlaceListResult()
        {
            Rows = new System.Collections.Generic.List<QueryForRefDesignatorsOfComponentOnPlaceListResultRow>();
        }

        [DataMember] public Identity PlacementListIdentity { get; set; }

        [DataMember] public Identity ComponentIdentity { get; set; }

        [DataMember] public System.Collections.Generic.List <QueryForRefDesignatorsOfComponentOnPlaceListResultRow> Rows { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
                sb_.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb_.AppendFormatSafe("Rows: '{0}',", Rows.Log());

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Row giving, per component shape, how often the component occurs as default and as
    /// alternative.
    /// </summary>
    [DataContract(Name = "QueryForQuantityOfComponentOnPlacementListResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForQuantityOfComponentOnPlacementListResultRow
    {
        [DataMember] public Identity ComponentShapeIdentity { get; set; }

        /// <summary>
        /// Unordered members are serialized alphabetically, so the element order is
        /// ComponentShapeIdentity, CountAlternativeComponent, CountDefaultComponent, while ToString
        /// writes the default count before the alternative one.
        /// </summary>
        [DataMember] public int CountDefaultComponent { get; set; }

        [DataMember] public int CountAlternativeComponent { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb_.AppendFormatSafe("CountDefaultComponent: '{0}',", CountDefaultComponent);
                sb_.AppendFormatSafe("CountAlternativeComponent: '{0}',", CountAlternativeComponent);

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Result of the quantity query. It names the placement list and component, and each row holds
    /// per-shape counts.
    /// </summary>
    [DataContract(Name = "QueryForQuantityOfComponentOnPlacementListResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForQuantityOfComponentOnPlacementListResult
    {
        public QueryForQuantityOfComponentOnPlacementListResult()
        {
            Rows = new System.Collections.Generic.List<QueryForQuantityOfComponentOnPlacementListResultRow>();
        }

        [DataMember] public Identity PlacementListIdentity { get; set; }

        [DataMember] public Identity ComponentIdentity { get; set; }

        [DataMember] public System.Collections.Generic.List <QueryForQuantityOfComponentOnPlacementListResultRow> Rows { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
                sb_.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb_.AppendFormatSafe("Rows: '{0}',", Rows.Log());

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Row naming one placement list that belongs to a board.
    /// </summary>
    [DataContract(Name = "QueryForPlacementListsOfBoardResultRow", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForPlacementListsOfBoardResultRow
    {
        [DataMember] public Identity PlacementListIdentity { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);

            } catch {}

            return sb_.ToString();
        }
    }

    /// <summary>
    /// Result of the placement list query for a board: BoardIdentity names the board, and Rows
    /// holds its placement lists.
    /// </summary>
    [DataContract(Name = "QueryForPlacementListsOfBoardResult", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForPlacementListsOfBoardResult
    {
        public QueryForPlacementListsOfBoardResult()
        {
            Rows = new System.Collections.Generic.List<QueryForPlacementListsOfBoardResultRow>();
        }

        [DataMember] public Identity BoardIdentity { get; set; }

        [DataMember] public System.Collections.Generic.List <QueryForPlacementListsOfBoardResultRow> Rows { get; set; }

        public override string ToString()
        {
            var sb_ = new System.Text.StringBuilder();

            try {
                sb_.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                // As in every result here, the board identity comes first in the text, followed by
                // the rows rendered through Log as one entry.
                sb_.AppendFormatSafe("Rows: '{0}',", Rows.Log());

            } catch {}

            return sb_.ToString();
        }
    }
}
