/*
 * Maps each Identity to a double in three parallel dictionary forms for data-contract
 * serialization. ToString reports only the long-keyed form.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract(Name="OptimizerData", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class OptimizerData : NonServerObjectBase
    {
        /// <summary>
        /// RecipesLastOptimized and RecipesLastOptimized_CR share Order 8, so they are written
        /// together, by name, before the _CR_Long form at Order 26. Each is its own auto-property
        /// with no syncing between them.
        /// </summary>
        [DataMember(Order=8)]
        public Dictionary<Identity, double> RecipesLastOptimized { get; set; }
        [DataMember(Order=8), Obsolete("Please use the new RecipesLastOptimized_CR_Long property instead.")]
        public Dictionary<Identity, KeyValuePair<int, double>> RecipesLastOptimized_CR { get; set; }
        [DataMember(Order=0x1a)]
        public Dictionary<Identity, KeyValuePair<long, double>> RecipesLastOptimized_CR_Long { get; set; }

        /// <summary>
        /// If Log() throws, the catch returns only the base text already appended.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("RecipesLastOptimized_CR_Long: {0}, ", this.RecipesLastOptimized_CR_Long.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
