namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{ 
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// ClusterRecipeList class. Holds a list of ClusterRecipe objects. Used to represent
    /// lists of ClusterRecipes to define derived orders within a cluster.
    /// </summary>
    [DataContract(Name = "ClusterRecipeList",
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ClusterRecipeList : NonServerObjectBase
    {
        /// <summary>
        /// Returns a List of ClusterRecipe objects that contains Board Orientation Enum and
        /// Recipe Short Name. ClusterRecipes assigns a job name and job comments to a Recipe 
        /// Short Name to be shown on the output. For derived orders, shows ClusterJob Recipes
        /// that also must be built on the same board.
        /// </summary>
        [DataMember]
        public List<ClusterRecipe> ClusterRecipes { get; set; }

        /// <summary>
        /// Returns or sets the list name. The list name is just cosmetic. It is most likely
        /// the Recipe Short Name where we are building orders from derived orders.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Returns the base text, the recipe list and the name, in that order; a failure midway
        /// leaves only the parts already appended.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // Log is used for the list so its elements appear in the line rather than the
                // generic type name.
                builder.AppendFormatSafe("ClusterRecipes: {0}, ", this.ClusterRecipes.Log());
                builder.AppendFormatSafe("Name: {0}, ", this.Name);
            }
            catch {}

            // Never throws; the catch above guarantees a string, possibly empty.
            return builder.ToString();
        }
    }
}
