/*
 * Data contract that holds a line's per-recipe production information as a dictionary from
 * Identity to RecipeProductionInfo, on top of NonServerObjectBase. ToString prints the base text
 * and then the dictionary through Log().
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Represents the production data of the line.
    /// </summary>
    [DataContract(Name = "ProductionData", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProductionData : NonServerObjectBase
    {
        #region RecipeInformation

        /// <summary>
        /// There is one entry per Identity. Key matching relies on Identity's Equals and
        /// GetHashCode, and adding a second entry with an equal key throws.
        /// </summary>
        [DataMember]
        public Dictionary<Identity, RecipeProductionInfo> RecipeInformation { get; set; }

        #endregion RecipeInformation

        #region ToString

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Exceptions are swallowed, so a failure partway through returns the text built so
            // far.
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("RecipeInformation: {0}, ", this.RecipeInformation.Log());
            }
            catch
            {
            }

            return stringBuilder.ToString();
        }

        #endregion ToString
    }
}
