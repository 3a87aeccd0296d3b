namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
    using Cyretix.As.Oib.SiplacePro.Proxy;
    using DataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
    
    /// <summary>
    /// A proxy for "QueryForComponentsWithComponentShape" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsWithComponentShapeResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// Both identities are requested with isMandatory set to true. Whatever GetIdentity does
        /// for a mandatory value that cannot be resolved happens here, during construction, before
        /// the row exists.
        /// </summary>
        internal QueryForComponentsWithComponentShapeResultRow(DataContracts.QueryForComponentsWithComponentShapeResultRow row, Session session)
            : base(session)
        {
            // The two GetIdentity calls are independent. Their order only matters if GetIdentity
            // has side effects on the session, and they are shown in the order the fields appear
            // in the contract.
            this.ComponentIdentity = this.GetIdentity(row.ComponentIdentity, isMandatory: true);
            this.ComponentShapeIdentity = this.GetIdentity(row.ComponentShapeIdentity, isMandatory: true);
        }

        #endregion
        #region properties


        public Identity ComponentIdentity
        { get; }
        
        
        public Identity ComponentShapeIdentity
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            // Each ToString appends one "Name: 'value'," fragment per field, and every fragment
            // keeps its trailing comma. For example, a row whose two identities render as A and B
            // gives "ComponentIdentity: 'A',ComponentShapeIdentity: 'B',".
            var log = new StringBuilder();
            // An exception from any append is swallowed. The text built up to that point is still
            // returned, so a failure in a later field leaves only the earlier fields in the
            // output, and the method never throws from here.
            try
            {
                log.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
                log.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
            }
            catch
            {
                // Put some break point here to debug.
            }

            // The builder is returned whether or not the try block completed, so a partially
            // filled string is a valid outcome.
            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsWithComponentShape" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsWithComponentShapeResult:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// Every result wrapper builds its rows through the row constructor with the session held
        /// by the base class, so each row resolves its identities in the same session as the result
        /// that owns it.
        /// </summary>
        internal QueryForComponentsWithComponentShapeResult(DataContracts.QueryForComponentsWithComponentShapeResult dc, Session session)
            : base(session)
        {
            // The list is created before the loop, so Rows is never null once the constructor
            // returns, even for an empty result.
            this.Rows = new List<QueryForComponentsWithComponentShapeResultRow>();
            // A null Rows collection on the data contract throws a NullReferenceException here and
            // no wrapper is produced. An empty collection gives an empty Rows list, not null.
            foreach (var x in dc.Rows)
            {
                // This passes this.SessionInstance rather than the session parameter, so rows
                // follow whatever session the base constructor stored. If the base ever replaces
                // or wraps the session, the rows stay consistent with the parent.
                this.Rows.Add(new QueryForComponentsWithComponentShapeResultRow(x, this.SessionInstance));
            }
        }

        #endregion
        #region properties


        /// <summary>
        /// The property is get-only, but the List itself is mutable. Callers can add or remove rows
        /// after construction, and ToString reflects whatever the list holds at that moment.
        /// </summary>
        public List<QueryForComponentsWithComponentShapeResultRow> Rows
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                // Rows are rendered through the Log extension on the list, which in turn uses each
                // row's own ToString. Changing the row format therefore changes the nested text of
                // this result as well.
                log.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsUsedOnSeveralBoards" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsUsedOnSeveralBoardsResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// The row copies two identities and two flags. The flags are copied as received with no
        /// check between them, so any combination of default and alternative can occur.
        /// </summary>
        internal QueryForComponentsUsedOnSeveralBoardsResultRow(DataContracts.QueryForComponentsUsedOnSeveralBoardsResultRow row, Session session)
            : base(session)
        {
            this.ComponentShapeIdentity = this.GetIdentity(row.ComponentShapeIdentity, isMandatory: true);
            this.ComponentIdentity = this.GetIdentity(row.ComponentIdentity, isMandatory: true);
            // Boolean values are copied straight from the data contract. A missing value arrives
            // as false under ordinary data contract deserialization.
            this.IsAlternativeComponent = row.IsAlternativeComponent;
            this.IsDefaultComponent = row.IsDefaultComponent;
        }

        #endregion
        #region properties


        public Identity ComponentShapeIdentity
        { get; }
        
        
        public Identity ComponentIdentity
        { get; }
        
        
        public Boolean IsDefaultComponent
        { get; }
        
        
        public Boolean IsAlternativeComponent
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                // The output order here differs from the property declaration order
                // (IsDefaultComponent is logged before IsAlternativeComponent, though the
                // constructor assigns the alternative flag first). Any tool parsing this text
                // depends on this order, not on the constructor's.
                log.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                log.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
                log.AppendFormatSafe("IsDefaultComponent: '{0}',", this.IsDefaultComponent);
                log.AppendFormatSafe("IsAlternativeComponent: '{0}',", this.IsAlternativeComponent);
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsUsedOnSeveralBoards" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsUsedOnSeveralBoardsResult:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// Board identities are resolved before the rows, so the header list is complete even if
        /// building a row fails later in the loop.
        /// </summary>
        internal QueryForComponentsUsedOnSeveralBoardsResult(DataContracts.QueryForComponentsUsedOnSeveralBoardsResult dc, Session session)
            : base(session)
        {
            // The board identity list is requested as mandatory, the same as the per-row
            // identities, so the whole result depends on it resolving.
            this.BoardIdentities = this.GetIdentities(dc.BoardIdentities, isMandatory: true);
            this.Rows = new List<QueryForComponentsUsedOnSeveralBoardsResultRow>();
            foreach (var x in dc.Rows)
            {
                this.Rows.Add(new QueryForComponentsUsedOnSeveralBoardsResultRow(x, this.SessionInstance));
            }
        }

        #endregion
        #region properties


        public List<Identity> BoardIdentities
        { get; }
        
        
        public List<QueryForComponentsUsedOnSeveralBoardsResultRow> Rows
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                // The board list and the rows are logged as two separate fragments. Their
                // relationship is not encoded in the text, only their order.
                log.AppendFormatSafe("BoardIdentities: '{0}',", this.BoardIdentities.Log());
                log.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsOfSetupsWithLocation" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsOfSetupsWithLocationResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// The location fields are plain Int32 values copied verbatim. No range or consistency
        /// check is made here, so zero or negative values from the service pass through unchanged.
        /// </summary>
        internal QueryForComponentsOfSetupsWithLocationResultRow(DataContracts.QueryForComponentsOfSetupsWithLocationResultRow row, Session session)
            : base(session)
        {
            this.SetupIdentity = this.GetIdentity(row.SetupIdentity, isMandatory: true);
            this.StationIdentity = this.GetIdentity(row.StationIdentity, isMandatory: true);
            // Table, Track, Division, Tower and Level are assigned independently. Reordering these
            // assignments has no effect because none reads another.
            this.Table = row.Table;
            this.Track = row.Track;
            this.Division = row.Division;
            this.Tower = row.Tower;
            this.Level = row.Level;
        }

        #endregion
        #region properties


        public Identity SetupIdentity
        { get; }
        
        
        public Identity StationIdentity
        { get; }
        
        
        public Int32 Table
        { get; }
        
        
        public Int32 Track
        { get; }
        
        
        public Int32 Division
        { get; }
        
        
        public Int32 Tower
        { get; }
        
        
        public Int32 Level
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                log.AppendFormatSafe("StationIdentity: '{0}',", this.StationIdentity);
                // Integers are formatted through AppendFormatSafe with the current culture's
                // default formatting for Int32. For example, a Table value of 3 prints as "Table:
                // '3',".
                log.AppendFormatSafe("Table: '{0}',", this.Table);
                log.AppendFormatSafe("Track: '{0}',", this.Track);
                log.AppendFormatSafe("Division: '{0}',", this.Division);
                log.AppendFormatSafe("Tower: '{0}',", this.Tower);
                log.AppendFormatSafe("Level: '{0}',", this.Level);
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsOfSetupsWithLocation" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsOfSetupsWithLocationResult:CommonQueryResultBase
    {
        #region constructor

        internal QueryForComponentsOfSetupsWithLocationResult(DataContracts.QueryForComponentsOfSetupsWithLocationResult dc, Session session)
            : base(session)
        {
            // Setup identities form the header of the result and are resolved before any row is
            // built.
            this.SetupIdentities = this.GetIdentities(dc.SetupIdentities, isMandatory: true);
            this.Rows = new List<QueryForComponentsOfSetupsWithLocationResultRow>();
            foreach (var x in dc.Rows)
            {
                this.Rows.Add(new QueryForComponentsOfSetupsWithLocationResultRow(x, this.SessionInstance));
            }
        }

        #endregion
        #region properties


        public List<Identity> SetupIdentities
        { get; }
        
        
        public List<QueryForComponentsOfSetupsWithLocationResultRow> Rows
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("SetupIdentities: '{0}',", this.SetupIdentities.Log());
                log.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// Each row pairs one component with one board, so a component used on several boards
        /// appears in several rows.
        /// </summary>
        internal QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow(DataContracts.QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow row, Session session)
            : base(session)
        {
            this.ComponentIdentity = this.GetIdentity(row.ComponentIdentity, isMandatory: true);
            this.BoardIdentity = this.GetIdentity(row.BoardIdentity, isMandatory: true);
        }

        #endregion
        #region properties


        public Identity ComponentIdentity
        { get; }
        
        
        public Identity BoardIdentity
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
                log.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsed" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult:CommonQueryResultBase
    {
        #region constructor

        internal QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult(DataContracts.QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResult dc, Session session)
            : base(session)
        {
            // The same setup header pattern as the other setup queries: the identities are
            // resolved first, then each service row is wrapped.
            this.SetupIdentities = this.GetIdentities(dc.SetupIdentities, isMandatory: true);
            this.Rows = new List<QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow>();
            foreach (var x in dc.Rows)
            {
                this.Rows.Add(new QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow(x, this.SessionInstance));
            }
        }

        #endregion
        #region properties


        public List<Identity> SetupIdentities
        { get; }
        
        
        public List<QueryForComponentsOfSetupsWithBoardsWhereTheyAreUsedResultRow> Rows
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("SetupIdentities: '{0}',", this.SetupIdentities.Log());
                log.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsOfSetupsNotUsedOnBoards" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsOfSetupsNotUsedOnBoardsResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// The row carries only the component identity. The setups it belongs to are held once on
        /// the result in SetupIdentities, not repeated per row.
        /// </summary>
        internal QueryForComponentsOfSetupsNotUsedOnBoardsResultRow(DataContracts.QueryForComponentsOfSetupsNotUsedOnBoardsResultRow row, Session session)
            : base(session)
        {
            this.ComponentIdentity = this.GetIdentity(row.ComponentIdentity, isMandatory: true);
        }

        #endregion
        #region properties


        public Identity ComponentIdentity
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsOfSetupsNotUsedOnBoards" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsOfSetupsNotUsedOnBoardsResult:CommonQueryResultBase
    {
        #region constructor

        internal QueryForComponentsOfSetupsNotUsedOnBoardsResult(DataContracts.QueryForComponentsOfSetupsNotUsedOnBoardsResult dc, Session session)
            : base(session)
        {
            this.SetupIdentities = this.GetIdentities(dc.SetupIdentities, isMandatory: true);
            this.Rows = new List<QueryForComponentsOfSetupsNotUsedOnBoardsResultRow>();
            foreach (var x in dc.Rows)
            {
                this.Rows.Add(new QueryForComponentsOfSetupsNotUsedOnBoardsResultRow(x, this.SessionInstance));
            }
        }

        #endregion
        #region properties


        public List<Identity> SetupIdentities
        { get; }
        
        
        public List<QueryForComponentsOfSetupsNotUsedOnBoardsResultRow> Rows
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("SetupIdentities: '{0}',", this.SetupIdentities.Log());
                log.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsOfSetups" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsOfSetupsResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// This has the same shape as the not-used-on-boards row. Only the contract type differs,
        /// so the two wrappers are not interchangeable even though their fields match.
        /// </summary>
        internal QueryForComponentsOfSetupsResultRow(DataContracts.QueryForComponentsOfSetupsResultRow row, Session session)
            : base(session)
        {
            this.ComponentIdentity = this.GetIdentity(row.ComponentIdentity, isMandatory: true);
        }

        #endregion
        #region properties


        public Identity ComponentIdentity
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsOfSetups" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsOfSetupsResult:CommonQueryResultBase
    {
        #region constructor

        internal QueryForComponentsOfSetupsResult(DataContracts.QueryForComponentsOfSetupsResult dc, Session session)
            : base(session)
        {
            this.SetupIdentities = this.GetIdentities(dc.SetupIdentities, isMandatory: true);
            this.Rows = new List<QueryForComponentsOfSetupsResultRow>();
            foreach (var x in dc.Rows)
            {
                this.Rows.Add(new QueryForComponentsOfSetupsResultRow(x, this.SessionInstance));
            }
        }

        #endregion
        #region properties


        public List<Identity> SetupIdentities
        { get; }
        
        
        public List<QueryForComponentsOfSetupsResultRow> Rows
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("SetupIdentities: '{0}',", this.SetupIdentities.Log());
                log.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsNotUsedOnSeveralBoards" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsNotUsedOnSeveralBoardsResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// The shape identity is resolved before the component identity, which is the reverse of
        /// the order used by QueryForComponentsWithComponentShapeResultRow.
        /// </summary>
        internal QueryForComponentsNotUsedOnSeveralBoardsResultRow(DataContracts.QueryForComponentsNotUsedOnSeveralBoardsResultRow row, Session session)
            : base(session)
        {
            this.ComponentShapeIdentity = this.GetIdentity(row.ComponentShapeIdentity, isMandatory: true);
            this.ComponentIdentity = this.GetIdentity(row.ComponentIdentity, isMandatory: true);
        }

        #endregion
        #region properties


        public Identity ComponentShapeIdentity
        { get; }
        
        
        public Identity ComponentIdentity
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                log.AppendFormatSafe("ComponentIdentity: '{0}',", this.ComponentIdentity);
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentsNotUsedOnSeveralBoards" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentsNotUsedOnSeveralBoardsResult:CommonQueryResultBase
    {
        #region constructor

        internal QueryForComponentsNotUsedOnSeveralBoardsResult(DataContracts.QueryForComponentsNotUsedOnSeveralBoardsResult dc, Session session)
            : base(session)
        {
            // The board identities given to the query are resolved as mandatory before the rows
            // are wrapped.
            this.BoardIdentities = this.GetIdentities(dc.BoardIdentities, isMandatory: true);
            this.Rows = new List<QueryForComponentsNotUsedOnSeveralBoardsResultRow>();
            foreach (var x in dc.Rows)
            {
                this.Rows.Add(new QueryForComponentsNotUsedOnSeveralBoardsResultRow(x, this.SessionInstance));
            }
        }

        #endregion
        #region properties


        public List<Identity> BoardIdentities
        { get; }
        
        
        public List<QueryForComponentsNotUsedOnSeveralBoardsResultRow> Rows
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("BoardIdentities: '{0}',", this.BoardIdentities.Log());
                log.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentShapesWithNozzles" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentShapesWithNozzlesResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// The nozzle list is resolved before the single shape identity. A row holds one shape
        /// together with all of its nozzle types as a list, not one row per nozzle.
        /// </summary>
        internal QueryForComponentShapesWithNozzlesResultRow(DataContracts.QueryForComponentShapesWithNozzlesResultRow row, Session session)
            : base(session)
        {
            // GetIdentities is called with isMandatory set to true on a per-row list. An empty
            // list from the service is still passed through GetIdentities; what that yields
            // depends on GetIdentities.
            this.NozzleTypeIdentities = this.GetIdentities(row.NozzleTypeIdentities, isMandatory: true);
            this.ComponentShapeIdentity = this.GetIdentity(row.ComponentShapeIdentity, isMandatory: true);
        }

        #endregion
        #region properties


        public List<Identity> NozzleTypeIdentities
        { get; }
        
        
        public Identity ComponentShapeIdentity
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                // The shape is logged before the nozzle list even though the constructor resolves
                // the list first, so the output order follows this method, not the constructor.
                log.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                log.AppendFormatSafe("NozzleTypeIdentities: '{0}',", this.NozzleTypeIdentities.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentShapesWithNozzles" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentShapesWithNozzlesResult:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// No header identity list is kept for this query. The result consists only of rows.
        /// </summary>
        internal QueryForComponentShapesWithNozzlesResult(DataContracts.QueryForComponentShapesWithNozzlesResult dc, Session session)
            : base(session)
        {
            this.Rows = new List<QueryForComponentShapesWithNozzlesResultRow>();
            foreach (var x in dc.Rows)
            {
                this.Rows.Add(new QueryForComponentShapesWithNozzlesResultRow(x, this.SessionInstance));
            }
        }

        #endregion
        #region properties


        public List<QueryForComponentShapesWithNozzlesResultRow> Rows
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentShapesWithCameras" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentShapesWithCamerasResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// The contract field CameraTypeIdentities is stored under the property name
        /// CameraIdentities. Code looking for the contract's name on this wrapper will not find it.
        /// </summary>
        internal QueryForComponentShapesWithCamerasResultRow(DataContracts.QueryForComponentShapesWithCamerasResultRow row, Session session)
            : base(session)
        {
            // Like the nozzle row, this keeps one shape with a list of identities, and both are
            // requested as mandatory.
            this.CameraIdentities = this.GetIdentities(row.CameraTypeIdentities, isMandatory: true);
            this.ComponentShapeIdentity = this.GetIdentity(row.ComponentShapeIdentity, isMandatory: true);
        }

        #endregion
        #region properties


        public List<Identity> CameraIdentities
        { get; }
        
        
        public Identity ComponentShapeIdentity
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                // The text label is CameraIdentities, matching the property rather than the
                // contract field.
                log.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                log.AppendFormatSafe("CameraIdentities: '{0}',", this.CameraIdentities.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentShapesWithCameras" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentShapesWithCamerasResult:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// The result holds only rows, with no board or setup header.
        /// </summary>
        internal QueryForComponentShapesWithCamerasResult(DataContracts.QueryForComponentShapesWithCamerasResult dc, Session session)
            : base(session)
        {
            this.Rows = new List<QueryForComponentShapesWithCamerasResultRow>();
            foreach (var x in dc.Rows)
            {
                this.Rows.Add(new QueryForComponentShapesWithCamerasResultRow(x, this.SessionInstance));
            }
        }

        #endregion
        #region properties


        public List<QueryForComponentShapesWithCamerasResultRow> Rows
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentShapesUsedOnSeveralBoards" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentShapesUsedOnSeveralBoardsResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// Unlike the component variant, this row has no component identity. The default and
        /// alternative flags are attached directly to the shape.
        /// </summary>
        internal QueryForComponentShapesUsedOnSeveralBoardsResultRow(DataContracts.QueryForComponentShapesUsedOnSeveralBoardsResultRow row, Session session)
            : base(session)
        {
            this.ComponentShapeIdentity = this.GetIdentity(row.ComponentShapeIdentity, isMandatory: true);
            // The flags are copied as received, with the alternative flag assigned before the
            // default flag. No rule links the two values here.
            this.IsAlternativeComponent = row.IsAlternativeComponent;
            this.IsDefaultComponent = row.IsDefaultComponent;
        }

        #endregion
        #region properties


        public Identity ComponentShapeIdentity
        { get; }
        
        
        public Boolean IsDefaultComponent
        { get; }
        
        
        public Boolean IsAlternativeComponent
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
                // The default flag is printed before the alternative flag, as in the component
                // variant, so log text from both queries lines up field by field.
                log.AppendFormatSafe("IsDefaultComponent: '{0}',", this.IsDefaultComponent);
                log.AppendFormatSafe("IsAlternativeComponent: '{0}',", this.IsAlternativeComponent);
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentShapesUsedOnSeveralBoards" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentShapesUsedOnSeveralBoardsResult:CommonQueryResultBase
    {
        #region constructor

        internal QueryForComponentShapesUsedOnSeveralBoardsResult(DataContracts.QueryForComponentShapesUsedOnSeveralBoardsResult dc, Session session)
            : base(session)
        {
            // Board identities are resolved as mandatory before the rows, as in the other board
            // queries.
            this.BoardIdentities = this.GetIdentities(dc.BoardIdentities, isMandatory: true);
            this.Rows = new List<QueryForComponentShapesUsedOnSeveralBoardsResultRow>();
            foreach (var x in dc.Rows)
            {
                this.Rows.Add(new QueryForComponentShapesUsedOnSeveralBoardsResultRow(x, this.SessionInstance));
            }
        }

        #endregion
        #region properties


        public List<Identity> BoardIdentities
        { get; }
        
        
        public List<QueryForComponentShapesUsedOnSeveralBoardsResultRow> Rows
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("BoardIdentities: '{0}',", this.BoardIdentities.Log());
                log.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentShapesOfSetups" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentShapesOfSetupsResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// The row holds a single shape identity. The setups are kept on the owning result.
        /// </summary>
        internal QueryForComponentShapesOfSetupsResultRow(DataContracts.QueryForComponentShapesOfSetupsResultRow row, Session session)
            : base(session)
        {
            this.ComponentShapeIdentity = this.GetIdentity(row.ComponentShapeIdentity, isMandatory: true);
        }

        #endregion
        #region properties


        public Identity ComponentShapeIdentity
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentShapesOfSetups" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentShapesOfSetupsResult:CommonQueryResultBase
    {
        #region constructor

        internal QueryForComponentShapesOfSetupsResult(DataContracts.QueryForComponentShapesOfSetupsResult dc, Session session)
            : base(session)
        {
            // Setup identities are resolved before the rows are wrapped, matching the
            // component-of-setups result.
            this.SetupIdentities = this.GetIdentities(dc.SetupIdentities, isMandatory: true);
            this.Rows = new List<QueryForComponentShapesOfSetupsResultRow>();
            foreach (var x in dc.Rows)
            {
                this.Rows.Add(new QueryForComponentShapesOfSetupsResultRow(x, this.SessionInstance));
            }
        }

        #endregion
        #region properties


        public List<Identity> SetupIdentities
        { get; }
        
        
        public List<QueryForComponentShapesOfSetupsResultRow> Rows
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("SetupIdentities: '{0}',", this.SetupIdentities.Log());
                log.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
    
    /// <summary>
    /// A proxy for "QueryForComponentShapesNotUsedOnSeveralBoards" result contract.
    /// <para>This API supports the product infrastructure and is not intended to be used
    ///  directly from your code.</para>
    /// </summary>
    public class QueryForComponentShapesNotUsedOnSeveralBoardsResultRow:CommonQueryResultBase
    {
        #region constructor

        /// <summary>
        /// The row holds a single mandatory shape identity, resolved at construction in the session
        /// passed in.
        /// </summary>
        internal QueryForComponentShapesNotUsedOnSeveralBoardsResultRow(DataContracts.QueryForComponentShapesNotUsedOnSeveralBoardsResultRow row, Session session)
            : base(session)
        {
            // The identity is resolved as mandatory. Any failure from GetIdentity surfaces from
            // this constructor to whoever builds the row.
            this.ComponentShapeIdentity = this.GetIdentity(row.ComponentShapeIdentity, isMandatory: true);
        }

        #endregion
        #region properties


        public Identity ComponentShapeIdentity
        { get; }
        
        
        #endregion
        #region public methods

        /// <summary>
        /// Returns a string associated with the current object.
        /// <para>This API supports the product infrastructure and is not intended to be used
        ///  directly from your code.</para>
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("ComponentShapeIdentity: '{0}',", this.ComponentShapeIdentity);
            }
            catch
            {
                // Put some break point here to debug.
            }

            return log.ToString();
        }
        
        #endregion
    }
}
