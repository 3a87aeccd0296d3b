/*
 * Carries the board attributes found for a recipe. The result names the recipe by Identity and
 * lists rows, each giving a setup Identity, a board Identity and the board side, orientation and
 * conveyor lane type. Those three attributes appear twice per row, once as enum properties marked
 * Obsolete and once as int properties, and both forms are data members. ToString on each class
 * builds labelled text for logs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries
{
    [DataContract(Name = "QueryForBoardAttributesOfRecipeResultRow", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForBoardAttributesOfRecipeResultRow
    {
        [DataMember]
        public Identity SetupIdentity { get; set; }
        [DataMember]
        public Identity BoardIdentity { get; set; }
        /// <summary>
        /// The enum types come from Business.Types. Although these properties are marked Obsolete,
        /// they still serialize, because DataMember does not look at that attribute.
        /// </summary>
        [DataMember]
        [Obsolete]
        public Business.Types.BoardSide BoardSide { get; set; }
        [DataMember]
        [Obsolete]
        public Business.Types.BoardOrientation BoardOrientation { get; set; }
        [DataMember]
        [Obsolete]
        public Business.Types.ConveyorLaneType ConveyorLaneType { get; set; }

        /// <summary>
        /// These are int counterparts of the three enum properties above. Nothing in this class
        /// links a pair, so each value is set on its own.
        /// </summary>
        [DataMember]
        public int BoardSide_Int { get; set; }
        [DataMember]
        public int BoardOrientation_Int { get; set; }
        [DataMember]
        public int ConveyorLaneType_Int { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("SetupIdentity: '{0}',", this.SetupIdentity);
                strb.AppendFormatSafe("BoardIdentity: '{0}',", this.BoardIdentity);
                // The labels drop the _Int suffix. A log line such as BoardSide: '1' therefore
                // shows the int member, never the Obsolete enum.
                strb.AppendFormatSafe("BoardSide: '{0}',", this.BoardSide_Int);
                strb.AppendFormatSafe("BoardOrientation: '{0}',", this.BoardOrientation_Int);
                strb.AppendFormatSafe("ConveyorLaneType: '{0}',", this.ConveyorLaneType_Int);
            }
            catch {}
            return strb.ToString();
        }
    }
    [DataContract(Name = "QueryForBoardAttributesOfRecipeResult", Namespace = "http://schemas.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/CommonQueries/")]
    public class QueryForBoardAttributesOfRecipeResult
    {
        public QueryForBoardAttributesOfRecipeResult()
        {
            this.Rows = new List<QueryForBoardAttributesOfRecipeResultRow>();
        }
        /// <summary>
        /// RecipeIdentity sorts before Rows, so it comes first on the wire. The constructor's empty
        /// Rows list applies only to objects created in code.
        /// </summary>
        [DataMember]
        public Identity RecipeIdentity { get; set; }

        [DataMember]
        public List<QueryForBoardAttributesOfRecipeResultRow> Rows { get; set; }

        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            try
            {
                strb.AppendFormatSafe("RecipeIdentity: '{0}',", this.RecipeIdentity);
                strb.AppendFormatSafe("Rows: '{0}',", this.Rows.Log());
            }
            catch {}
            return strb.ToString();
        }
    }
}
