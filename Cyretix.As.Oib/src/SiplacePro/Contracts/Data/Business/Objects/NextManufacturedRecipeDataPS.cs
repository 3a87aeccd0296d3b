using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// <para>Represents server data for a recipe and/or setup that has been selected by Momentum DSCi and which will next be run on the selected machine.</para>
    /// </summary>
    [DataContract(
        Name = "NextManufacturedRecipeDataPS",
        Namespace = Constants.NamespaceUriData)]
    public class NextManufacturedRecipeDataPS : NonServerObjectBase {


        /// <summary>
        /// <para>* Obsolete * Please use ManufacturedUnitsData.RecipeData from the ManufacturedUnitsData object.</para>
        /// </summary>
        [DataMember]
        public string RecipeDisplayPath { get; set; }

        /// <summary>
        /// <para>ID of the production schedule element corresponding to the previously manufactured unit.</para>
        /// </summary>
        [DataMember]
        public string ProductionScheduleElementID { get; set; }

        /// <summary>
        /// <para>* Obsolete * Please use ManufacturedUnitsData (RecipeSelectionReason and/or SetupSelectionReason) from the ManufacturedUnitsData object.</para>
        /// </summary>
        [DataMember]
        public int ReasonForRecipeSelection { get; set; }

        /// <summary>
        /// <para>* Obsolete * Please use ManufacturedUnitsData.SetupData from the ManufacturedUnitsData object.</para>
        /// </summary>
        [DataMember]
        public string SetupDisplayPath { get; set; }

        /// <summary>
        /// <para>Array information.</para>
        /// </summary>
        [DataMember]
        public List<NextManufacturedBoardArrayData> BoardArray { get; set; }

        /// <summary>
        /// <para>Array information for Lane 2.</para>
        /// </summary>
        [DataMember]
        public List<NextManufacturedBoardArrayData> Board2Array { get; set; }

        /// <summary>
        /// <para>Render this object in a human-readable manner.</para>
        /// </summary>
        public override string ToString() {
            // Fields are appended in a fixed order, so log lines from different instances can be
            // compared column by column.
            var sFormattedValues = new System.Text.StringBuilder();

            // Any exception from an append is swallowed, and the text built so far is still
            // returned, so logging never throws from here.
            try {
                // The base text comes first so that shared identifying values lead every log line.
                sFormattedValues.AppendFormatSafe("{0}, ", base.ToString());
                sFormattedValues.AppendFormatSafe("RecipeDisplayPath: {0}, ", this.RecipeDisplayPath);
                sFormattedValues.AppendFormatSafe("ProductionScheduleElementID: {0}, ", this.ProductionScheduleElementID);
                sFormattedValues.AppendFormatSafe("ReasonForRecipeSelection: {0}, ", this.ReasonForRecipeSelection);
                sFormattedValues.AppendFormatSafe("SetupDisplayPath: {0}, ", this.SetupDisplayPath);
                // If formatting a list throws, Board2Array and everything after it are left out of
                // the result.
                sFormattedValues.AppendFormatSafe("BoardArray: {0}, ", this.BoardArray.Log());
                sFormattedValues.AppendFormatSafe("Board2Array: {0}, ", this.Board2Array.Log());
            }
            catch {
            }
            // This holds whatever was appended before any failure, and is empty if the very first
            // append failed.
            return sFormattedValues.ToString();
        }
    }
}
