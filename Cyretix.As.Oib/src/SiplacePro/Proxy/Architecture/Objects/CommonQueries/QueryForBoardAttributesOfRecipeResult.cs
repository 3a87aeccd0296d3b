/*
 * Converts the contract result of the board-attributes-of-recipe query into session-bound proxy
 * objects. The result constructor converts the recipe identity and then wraps each contract row,
 * in order, as a row object. Each row object holds board and setup identities plus three enum
 * values cast from the contract's integer fields. The identities are read-only, but the three enum
 * properties have public setters, so callers can change them after construction. Rows share the
 * base class's SessionInstance, and both classes produce log text, with the result embedding its
 * rows through Rows.Log().
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.Collections.Generic;
using System.Text;
using QueryForBoardAttributesOfRecipeResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForBoardAttributesOfRecipeResult;
using QueryForBoardAttributesOfRecipeResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForBoardAttributesOfRecipeResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// QueryForBoardAttributesOfRecipe result row.
    /// </summary>
    public class QueryForBoardAttributesOfRecipeResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The session goes to the base class before any field is read. A null row throws on the
        /// first property access.
        /// </summary>
        internal QueryForBoardAttributesOfRecipeResultRow(QueryForBoardAttributesOfRecipeResultRowData row, Session session)
            : base(session)
        {
            // The board and setup identities are converted in this order. A throw in either
            // conversion aborts construction of the row.
            BoardIdentity = GetIdentity(row.BoardIdentity, true);
            SetupIdentity = GetIdentity(row.SetupIdentity, true);
            // A C# cast from int to an enum does not check that the value is defined. An integer
            // with no matching member is stored as-is and later prints as its number.
            BoardOrientation = (BoardOrientation) row.BoardOrientation_Int;
            // The same unchecked cast applies here, so any value in BoardSide_Int is accepted.
            BoardSide = (BoardSide)row.BoardSide_Int;
            // The same unchecked cast applies here. This and the two properties above are the only
            // members with public setters, so their values can change after this constructor.
            ConveyorLaneType = (ConveyorLaneType)row.ConveyorLaneType_Int;
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Board or panel identity.
        /// </summary>
        public Identity BoardIdentity { get; }
        /// <summary>
        /// Setup identity.
        /// </summary>
        public Identity SetupIdentity { get; }
        /// <summary>
        /// Board side.
        /// </summary>
        public BoardSide BoardSide { get; set; }
        /// <summary>
        /// Board orientation.
        /// </summary>
        public BoardOrientation BoardOrientation { get; set; }
        /// <summary>
        /// Conveyor lane type.
        /// </summary>
        public ConveyorLaneType ConveyorLaneType { get; set; }
        #endregion

        #region methods ...................................................................................................
        /// <summary>
        /// Pretty printer friendly overriden 'ToString' method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The catch swallows formatting exceptions. The method returns the entries appended
            // before the failure and drops the rest.
            try
            {
                sb.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
                // Reads the current enum property values, so a value set after construction is
                // what appears in the output. An undefined value appears as its number.
                sb.AppendFormatSafe("BoardSide: '{0}',", BoardSide);
                sb.AppendFormatSafe("BoardOrientation: '{0}',", BoardOrientation);
                sb.AppendFormatSafe("ConveyorLaneType: '{0}',", ConveyorLaneType);
            }
            catch
            {
                // DO NOT ADD TRACE - RISK OF INFINITE LOOP
            }
            return sb.ToString();

        }
        #endregion
    }


    /// <summary>
    /// QueryForBoardAttributesOfRecipe result.
    /// </summary>
    public class QueryForBoardAttributesOfRecipeResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// Requires non-null dc and dc.Rows. If there are zero rows, the result still carries the
        /// converted recipe identity.
        /// </summary>
        internal QueryForBoardAttributesOfRecipeResult(QueryForBoardAttributesOfRecipeResultData dc, Session session)
           : base(session)
        {
            // The recipe identity is converted before any row is built.
            RecipeIdentity = GetIdentity(dc.RecipeIdentity, true);

            Rows = new List<QueryForBoardAttributesOfRecipeResultRow>();
            foreach (QueryForBoardAttributesOfRecipeResultRowData x in dc.Rows)
            {
                // Produces one proxy row per contract row, in order, and each row shares the base
                // class's SessionInstance.
                Rows.Add(new QueryForBoardAttributesOfRecipeResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets recipe identity.
        /// </summary>
        public Identity RecipeIdentity { get; }

        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryForBoardAttributesOfRecipeResultRow> Rows { get; }
        #endregion

        #region methods ...................................................................................................
        /// <summary>
        /// Pretty printer friendly overriden 'ToString' method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", RecipeIdentity);
                // The recipe identity is printed first, followed by the rows rendered through the
                // Log extension.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
                // DO NOT ADD TRACE - RISK OF INFINITE LOOP
            }
            return sb.ToString();

        }
        #endregion
    }

}
