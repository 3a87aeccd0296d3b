/*
 * Wraps the raw results of several common queries into public result objects whose identity
 * references are resolved through a session. Each query has a result class that walks the
 * contract's Rows and builds one row wrapper per entry, handing down its own session, so every row
 * resolves identities against the same session as its parent. All wrappers derive from one base
 * that holds that session and turns contract identities into session identities, with null mapping
 * to null. Numbers and strings are copied across, integer codes are cast to enum types, and every
 * property is read-only after construction. Each ToString builds a labelled text of its fields and
 * swallows any exception raised while doing so.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries {
    #region QueryBoardsForHeightMeasurementPoints

    /// <summary>
    /// Shared base of every row and result wrapper in this file. It holds the session given at
    /// construction and the identity conversion that derived constructors call. It has no public
    /// members, so callers see only what the derived classes expose.
    /// </summary>
    public class CommonQueryResultBase {
        /// <summary>
        /// The constructor is internal, so only code in the same assembly can create these
        /// wrappers. The session is stored as given with no null check. A null session therefore
        /// fails only later, when a non-null identity is converted through it.
        /// </summary>
        internal CommonQueryResultBase(Session session) {
            SessionInstance = session;
        }

        /// <summary>
        /// Assigned once in the constructor and never replaced. Result wrappers pass this same
        /// instance to each row they build, so a whole result and its rows share one session.
        /// </summary>
        internal Session SessionInstance { get; }

        /// <summary>
        /// Returns null when the contract identity is null, so every identity property on a result
        /// row may be null. The isMandatory flag is never read, so passing false changes
        /// nothing. Non-null identities are resolved through the session by OID_Long, so the result
        /// depends on what that session holds for that number.
        /// </summary>
        internal Identity GetIdentity(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity, bool isMandatory = true) {
            Identity result = null;
            if (identity != null)
                result = SessionInstance.GetIdentity(identity.OID_Long);

            return result;
        }

        /// <summary>
        /// The isMandatory flag is accepted but not passed on, so every element goes through the
        /// default path.
        /// </summary>
        internal List<Identity> GetIdentities(List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> identities, bool isMandatory = true) {
            // Each element is converted in input order, so the output has the same count and
            // positions as the input. For example, a list holding an identity with OID_Long 7,
            // then null, then OID_Long 9 yields three entries with a null in the middle. A null
            // list makes Select throw ArgumentNullException.
            return (identities.Select(identity => GetIdentity(identity))).ToList<Identity>();
        }
    }

    /// <summary>
    /// One entry of the height-measurement query: a board reference paired with the number of
    /// height measurement points found for it.
    /// </summary>
    public class QueryBoardsForHeightMeasurementPointsResultRow : CommonQueryResultBase {
        /// <summary>
        /// The row must be non-null, because both members are read from it directly. The board
        /// identity goes through the session lookup, while the count is copied unchanged with no
        /// range check, so zero or negative values pass straight through.
        /// </summary>
        internal QueryBoardsForHeightMeasurementPointsResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardsForHeightMeasurementPointsResultRow row, Session session) : base(session) {
            BoardIdentity = GetIdentity(row.BoardIdentity);
            CountHeightMeasurementPoints = row.CountHeightMeasurementPoints;
        }

        public Identity BoardIdentity { get; }
        public int CountHeightMeasurementPoints { get; }

        /// <summary>
        /// Fields are appended in declaration order. If an append throws, the empty catch keeps
        /// whatever text was already built, so the caller gets a partial string rather than an
        /// exception.
        /// </summary>
        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("BoardIdentity: '{0}', ", BoardIdentity);
                buffer.AppendFormatSafe("CountHeightMeasurementPoints: '{0}',", CountHeightMeasurementPoints);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Collection wrapper for the height-measurement query. It converts each contract row into the
    /// row type above.
    /// </summary>
    public class QueryBoardsForHeightMeasurementPointsResult : CommonQueryResultBase {
        /// <summary>
        /// Both dc and dc.Rows must be non-null; a null Rows makes the foreach throw
        /// NullReferenceException. A contract with three rows yields three wrappers in the same
        /// order. By the time the loop runs, SessionInstance is the session passed to base.
        /// </summary>
        internal QueryBoardsForHeightMeasurementPointsResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardsForHeightMeasurementPointsResult dc, Session session) : base(session) {
            Rows = new List<QueryBoardsForHeightMeasurementPointsResultRow>();
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryBoardsForHeightMeasurementPointsResultRow(row, SessionInstance));
            }
        }

        /// <summary>
        /// The property has no setter, but the List it returns is mutable, so callers can still
        /// add, remove or reorder rows after construction.
        /// </summary>
        public List<QueryBoardsForHeightMeasurementPointsResultRow> Rows { get; }

        /// <summary>
        /// The whole list is passed as one argument after going through the Log extension. The
        /// resulting text depends on that helper and on each row's ToString.
        /// </summary>
        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion

    #region QueryBoardsForVacuumToolType
    /// <summary>
    /// Pairs a board with a vacuum tool type. The two identities are resolved independently, so
    /// either one can be null while the other is set.
    /// </summary>
    public class QueryBoardsForVacuumToolTypeResultRow : CommonQueryResultBase {
        internal QueryBoardsForVacuumToolTypeResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardsForVacuumToolTypeResultRow row, Session session) : base(session) {
            BoardIdentity = GetIdentity(row.BoardIdentity);
            VacuumToolTypeIdentity = GetIdentity(row.VacuumToolTypeIdentity);
        }

        public Identity BoardIdentity { get; }
        public Identity VacuumToolTypeIdentity { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                buffer.AppendFormatSafe("VacuumToolTypeIdentity: '{0}',", VacuumToolTypeIdentity);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Collection wrapper for the board and vacuum tool type query. Each entry in the contract
    /// becomes one row wrapper that shares this result's session.
    /// </summary>
    public class QueryBoardsForVacuumToolTypeResult : CommonQueryResultBase {
        internal QueryBoardsForVacuumToolTypeResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardsForVacuumToolTypeResult dc, Session session) : base(session) {
            Rows = new List<QueryBoardsForVacuumToolTypeResultRow>();
            // One wrapper is created per contract row, with no filtering or de-duplication, so
            // repeated board and tool pairs stay repeated.
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryBoardsForVacuumToolTypeResultRow(row, SessionInstance));
            }
        }

        public List<QueryBoardsForVacuumToolTypeResultRow> Rows { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion

    #region QueryForAllComponentsWithAllAlternativeComponentShapes
    /// <summary>
    /// Links a component to one of its alternative shapes. A component with several shapes appears
    /// in several rows, one per shape.
    /// </summary>
    public class QueryForAllComponentsWithAllAlternativeComponentShapesResultRow : CommonQueryResultBase {
        internal QueryForAllComponentsWithAllAlternativeComponentShapesResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllComponentsWithAllAlternativeComponentShapesResultRow row, Session session) : base(session) {
            // The shape is resolved before the component. ToString prints them in the reverse
            // order, so the text order does not reflect the order of assignment.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity);
            ComponentIdentity = GetIdentity(row.ComponentIdentity);
        }

        public Identity ComponentShapeIdentity { get; }
        public Identity ComponentIdentity { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                buffer.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Collection wrapper for the component and alternative-shape query. It follows the same
    /// row-by-row conversion as the other result classes.
    /// </summary>
    public class QueryForAllComponentsWithAllAlternativeComponentShapesResult : CommonQueryResultBase {
        internal QueryForAllComponentsWithAllAlternativeComponentShapesResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllComponentsWithAllAlternativeComponentShapesResult dc, Session session) : base(session) {
            Rows = new List<QueryForAllComponentsWithAllAlternativeComponentShapesResultRow>();
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryForAllComponentsWithAllAlternativeComponentShapesResultRow(row, SessionInstance));
            }
        }

        public List<QueryForAllComponentsWithAllAlternativeComponentShapesResultRow> Rows { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion

    #region QueryForBoardDimensions
    /// <summary>
    /// Board dimensions row. The three doubles are copied from the contract without unit conversion
    /// or validation.
    /// </summary>
    public class QueryForBoardDimensionsResultRow : CommonQueryResultBase {
        internal QueryForBoardDimensionsResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForBoardDimensionsResultRow row, Session session) : base(session) {
            // Only the board reference needs the session. The dimensions are plain copies, so the
            // order of these assignments has no effect on the values.
            BoardIdentity = GetIdentity(row.BoardIdentity);
            Height = row.Height;
            Length = row.Length;
            Width = row.Width;
        }

        public Identity BoardIdentity { get; }
        public double Length { get; }
        public double Width { get; }
        public double Height { get; }

        /// <summary>
        /// Output lists Length, Width and Height in that order, which differs from the order in the
        /// constructor.
        /// </summary>
        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                buffer.AppendFormatSafe("Length: '{0}',", Length);
                buffer.AppendFormatSafe("Width: '{0}',", Width);
                buffer.AppendFormatSafe("Height: '{0}',", Height);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Collection wrapper for the board dimensions query. The row order follows the contract's
    /// Rows.
    /// </summary>
    public class QueryForBoardDimensionsResult : CommonQueryResultBase {
        internal QueryForBoardDimensionsResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForBoardDimensionsResult dc, Session session) : base(session) {
            Rows = new List<QueryForBoardDimensionsResultRow>();
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryForBoardDimensionsResultRow(row, SessionInstance));
            }
        }

        public List<QueryForBoardDimensionsResultRow> Rows { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion

    #region QueryForProcessTagsOfLine
    /// <summary>
    /// Process tag attached to a line: the line reference, an attribute type and the tag text.
    /// </summary>
    public class QueryForProcessTagsOfLineResultRow : CommonQueryResultBase {
        internal QueryForProcessTagsOfLineResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForProcessTagsOfLineResultRow row, Session session) : base(session) {
            LineIdentity = GetIdentity(row.LineIdentity);
            // The integer code is cast to the enum without checking it against the declared
            // members. If the contract carries a number that no member declares, AttributeType
            // holds that raw number, and formatting it prints digits instead of a name.
            AttributeType = (Business.Types.ProcessAttributeType)row.AttributeType_Int;
            // The tag string is taken as it is, with no trimming, so null or empty tags reach
            // callers unchanged.
            Tag = row.Tag;
        }

        public Identity LineIdentity { get; }
        public Business.Types.ProcessAttributeType AttributeType { get; }
        public string Tag { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("LineIdentity: '{0}',", LineIdentity);
                buffer.AppendFormatSafe("AttributeType: '{0}',", AttributeType);
                buffer.AppendFormatSafe("Tag: '{0}',", Tag);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Collection wrapper for the line process-tag query. One row wrapper is built per contract
    /// row, and all of them share this result's session.
    /// </summary>
    public class QueryForProcessTagsOfLineResult : CommonQueryResultBase {
        internal QueryForProcessTagsOfLineResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForProcessTagsOfLineResult dc, Session session) : base(session) {
            Rows = new List<QueryForProcessTagsOfLineResultRow>();
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryForProcessTagsOfLineResultRow(row, SessionInstance));
            }
        }

        public List<QueryForProcessTagsOfLineResultRow> Rows { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion

    #region QueryForProcessTagsOfBoardTopSide
    /// <summary>
    /// Same shape as the line tag row, but keyed by a board reference and filled from the board
    /// top-side query contract.
    /// </summary>
    public class QueryForProcessTagsOfBoardTopSideResultRow : CommonQueryResultBase {
        internal QueryForProcessTagsOfBoardTopSideResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForProcessTagsOfBoardTopSideResultRow row, Session session) : base(session) {
            BoardIdentity = GetIdentity(row.BoardIdentity);
            // The same unchecked enum cast as in the line tag row applies here, so undefined codes
            // are kept as raw numbers.
            AttributeType = (Business.Types.ProcessAttributeType)row.AttributeType_Int;
            Tag = row.Tag;
        }

        public Identity BoardIdentity { get; }
        public Business.Types.ProcessAttributeType AttributeType { get; }
        public string Tag { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                buffer.AppendFormatSafe("AttributeType: '{0}',", AttributeType);
                buffer.AppendFormatSafe("Tag: '{0}',", Tag);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Collection wrapper for the top-side tag query. Every row it builds resolves its board
    /// identity through this result's session.
    /// </summary>
    public class QueryForProcessTagsOfBoardTopSideResult : CommonQueryResultBase {
        internal QueryForProcessTagsOfBoardTopSideResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForProcessTagsOfBoardTopSideResult dc, Session session) : base(session) {
            Rows = new List<QueryForProcessTagsOfBoardTopSideResultRow>();
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryForProcessTagsOfBoardTopSideResultRow(row, SessionInstance));
            }
        }

        public List<QueryForProcessTagsOfBoardTopSideResultRow> Rows { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion

    #region QueryForProcessTagsOfBoardBottomSide
    /// <summary>
    /// Bottom-side counterpart of the top-side tag row. The fields and conversion steps are
    /// identical, and only the contract type differs.
    /// </summary>
    public class QueryForProcessTagsOfBoardBottomSideResultRow : CommonQueryResultBase {
        internal QueryForProcessTagsOfBoardBottomSideResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForProcessTagsOfBoardBottomSideResultRow row, Session session) : base(session) {
            BoardIdentity = GetIdentity(row.BoardIdentity);
            // Unchecked cast from the contract's integer code to the enum. A value outside the
            // declared members survives as a number.
            AttributeType = (Business.Types.ProcessAttributeType)row.AttributeType_Int;
            Tag = row.Tag;
        }

        public Identity BoardIdentity { get; }
        public Business.Types.ProcessAttributeType AttributeType { get; }
        public string Tag { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                buffer.AppendFormatSafe("AttributeType: '{0}',", AttributeType);
                buffer.AppendFormatSafe("Tag: '{0}',", Tag);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Collection wrapper for the bottom-side tag query, built row by row from dc.Rows in their
    /// given order.
    /// </summary>
    public class QueryForProcessTagsOfBoardBottomSideResult : CommonQueryResultBase {
        internal QueryForProcessTagsOfBoardBottomSideResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForProcessTagsOfBoardBottomSideResult dc, Session session) : base(session) {
            Rows = new List<QueryForProcessTagsOfBoardBottomSideResultRow>();
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryForProcessTagsOfBoardBottomSideResultRow(row, SessionInstance));
            }
        }

        public List<QueryForProcessTagsOfBoardBottomSideResultRow> Rows { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion

    #region QueryForRefDesignatorsWithPlaceAccuracy
    /// <summary>
    /// A reference designator in a placement list, together with its position accuracy and two
    /// classification values taken from integer codes.
    /// </summary>
    public class QueryForRefDesignatorsWithPlaceAccuracyResultRow : CommonQueryResultBase {
        internal QueryForRefDesignatorsWithPlaceAccuracyResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForRefDesignatorsWithPlaceAccuracyResultRow row, Session session) : base(session) {
            // The designator string is copied before any session lookup, because it needs no
            // resolution.
            ReferenceDesignator = row.ReferenceDesignator;
            PlacementListIdentity = GetIdentity(row.PlacementListIdentity);
            PositionAccuracy = row.PositionAccuracy;
            // Both classification fields are plain casts with no range check. For example, if the
            // contract carries a number that neither enum declares, the property stores that
            // number as is.
            StandardDeviation = (Business.Types.StandardDeviationClass)row.StandardDeviation;
            RequiredPrecisionClass = (Business.Types.PrecisionClass)row.RequiredPrecisionClass;
        }

        /// <summary>
        /// May be null when the contract row carries no placement-list identity. The other fields
        /// are still filled in that case.
        /// </summary>
        public Identity PlacementListIdentity { get; }
        public string ReferenceDesignator { get; }
        /// <summary>
        /// Copied as an integer from the contract; no scaling or unit conversion happens in this
        /// code.
        /// </summary>
        public int PositionAccuracy { get; }
        public Business.Types.StandardDeviationClass StandardDeviation { get; }
        public Business.Types.PrecisionClass RequiredPrecisionClass { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
                buffer.AppendFormatSafe("ReferenceDesignator: '{0}',", ReferenceDesignator);
                buffer.AppendFormatSafe("PositionAccuracy: '{0}',", PositionAccuracy);
                buffer.AppendFormatSafe("StandardDeviation: '{0}',", StandardDeviation);
                buffer.AppendFormatSafe("RequiredPrecisionClass: '{0}',", RequiredPrecisionClass);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Collection wrapper for the reference designator accuracy query. Each row shares this
    /// result's session for its placement-list lookup.
    /// </summary>
    public class QueryForRefDesignatorsWithPlaceAccuracyResult : CommonQueryResultBase {
        internal QueryForRefDesignatorsWithPlaceAccuracyResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForRefDesignatorsWithPlaceAccuracyResult dc, Session session) : base(session) {
            Rows = new List<QueryForRefDesignatorsWithPlaceAccuracyResultRow>();
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryForRefDesignatorsWithPlaceAccuracyResultRow(row, SessionInstance));
            }
        }

        public List<QueryForRefDesignatorsWithPlaceAccuracyResultRow> Rows { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion

    #region QueryJobsForLine
    /// <summary>
    /// Holds just one job reference. The line it belongs to is kept on the enclosing result, not on
    /// each row.
    /// </summary>
    public class QueryJobsForLineResultRow : CommonQueryResultBase {
        internal QueryJobsForLineResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryJobsForLineResultRow row, Session session) : base(session) {
            JobIdentity = GetIdentity(row.JobIdentity);
        }

        public Identity JobIdentity { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("JobIdentity: '{0}',", JobIdentity);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Unlike most results here, this one carries an identity of its own as well as the row list.
    /// </summary>
    public class QueryJobsForLineResult : CommonQueryResultBase {
        internal QueryJobsForLineResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryJobsForLineResult dc, Session session) : base(session) {
            // The line identity is read from the contract root before the rows are built. A null
            // line identity gives a null LineIdentity while the rows are still converted.
            LineIdentity = GetIdentity(dc.LineIdentity);
            Rows = new List<QueryJobsForLineResultRow>();
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryJobsForLineResultRow(row, SessionInstance));
            }
        }

        public Identity LineIdentity { get; }
        public List<QueryJobsForLineResultRow> Rows { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                // The line comes first in the text, followed by the rendered rows, so a partial
                // string from a failed append still shows the line.
                buffer.AppendFormatSafe("LineIdentity: '{0}',", LineIdentity);
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion

    #region QueryJobsForPrinterSetup
    /// <summary>
    /// The Obsolete attribute makes the compiler warn wherever this type is used outside other
    /// obsolete code. The class itself still works as written.
    /// </summary>
    [Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
    public class QueryJobsForPrinterSetupResultRow : CommonQueryResultBase {
        /// <summary>
        /// Resolves only the job identity, using the same session lookup as the other rows.
        /// </summary>
        internal QueryJobsForPrinterSetupResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryJobsForPrinterSetupResultRow row, Session session) : base(session) {
            JobIdentity = GetIdentity(row.JobIdentity);
        }

        public Identity JobIdentity { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("JobIdentity: '{0}',", JobIdentity);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Also marked Obsolete. Its rows come from the same contract object as its own printer setup
    /// identity.
    /// </summary>
    [Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
    public class QueryJobsForPrinterSetupResult : CommonQueryResultBase {
        internal QueryJobsForPrinterSetupResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryJobsForPrinterSetupResult dc, Session session) : base(session) {
            // The setup identity comes from the contract root and is converted before any row. A
            // null value leaves the property null, and the rows are still built.
            PrinterSetupIdentity = GetIdentity(dc.PrinterSetupIdentity);
            Rows = new List<QueryJobsForPrinterSetupResultRow>();
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryJobsForPrinterSetupResultRow(row, SessionInstance));
            }
        }

        public Identity PrinterSetupIdentity { get; }
        public List<QueryJobsForPrinterSetupResultRow> Rows { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("PrinterSetupIdentity: '{0}',", PrinterSetupIdentity);
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion

    #region QueryRecipesForPrinterSetups
    /// <summary>
    /// Obsolete row pairing a recipe with a printer setup. Each identity is resolved separately and
    /// may be null.
    /// </summary>
    [Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
    public class QueryRecipesForPrinterSetupsResultRow : CommonQueryResultBase {
        internal QueryRecipesForPrinterSetupsResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForPrinterSetupsResultRow row, Session session) : base(session) {
            // The recipe is resolved before the setup. ToString prints the setup first.
            RecipeIdentity = GetIdentity(row.RecipeIdentity);
            PrinterSetupIdentity = GetIdentity(row.PrinterSetupIdentity);
        }

        public Identity PrinterSetupIdentity { get; }
        public Identity RecipeIdentity { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("PrinterSetupIdentity: '{0}',", PrinterSetupIdentity);
                buffer.AppendFormatSafe("RecipeIdentity: '{0}',", RecipeIdentity);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Obsolete collection wrapper for the recipe query. It converts rows in the same way as the
    /// non-obsolete results.
    /// </summary>
    [Obsolete("PrinterSetup is no more supported in SIPLACE Pro 18.0 and higher")]
    public class QueryRecipesForPrinterSetupsResult : CommonQueryResultBase {
        internal QueryRecipesForPrinterSetupsResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryRecipesForPrinterSetupsResult dc, Session session) : base(session) {
            Rows = new List<QueryRecipesForPrinterSetupsResultRow>();
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryRecipesForPrinterSetupsResultRow(row, SessionInstance));
            }
        }

        public List<QueryRecipesForPrinterSetupsResultRow> Rows { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion

    #region QueryJobsForSetups
    /// <summary>
    /// Pairs a job with a setup. One setup linked to several jobs appears as several rows.
    /// </summary>
    public class QueryJobsForSetupsResultRow : CommonQueryResultBase {
        internal QueryJobsForSetupsResultRow(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryJobsForSetupsResultRow row, Session session) : base(session) {
            JobIdentity = GetIdentity(row.JobIdentity);
            // The setup is resolved after the job. Each lookup uses the shared session
            // independently.
            SetupIdentity = GetIdentity(row.SetupIdentity);
        }

        public Identity SetupIdentity { get; }
        public Identity JobIdentity { get; }

        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
                buffer.AppendFormatSafe("JobIdentity: '{0}',", JobIdentity);
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    /// <summary>
    /// Collection wrapper for the jobs-for-setups query. It holds no identity of its own, only the
    /// converted rows.
    /// </summary>
    public class QueryJobsForSetupsResult : CommonQueryResultBase {
        internal QueryJobsForSetupsResult(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryJobsForSetupsResult dc, Session session) : base(session) {
            Rows = new List<QueryJobsForSetupsResultRow>();
            // The row count and order match dc.Rows exactly. An empty contract list gives an empty
            // but non-null Rows.
            foreach(var row in dc.Rows) {
                Rows.Add(new QueryJobsForSetupsResultRow(row, SessionInstance));
            }
        }

        public List<QueryJobsForSetupsResultRow> Rows { get; }

        /// <summary>
        /// Like the other result classes, it returns whatever text was built before any exception
        /// the catch swallows.
        /// </summary>
        public override string ToString() {
            StringBuilder buffer = new StringBuilder();
            try {
                buffer.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch {
            }
            return buffer.ToString();
        }
    }
    #endregion
}
