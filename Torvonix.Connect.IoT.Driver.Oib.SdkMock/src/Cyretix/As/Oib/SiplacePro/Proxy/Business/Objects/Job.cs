/*
 * Job object linking one setup to its recipe elements.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class Job : ObjectBase
    {
        public Setup Setup { get; set; }

        /// <summary>
        /// Created as an empty list and has no setter, so callers add to this instance instead of
        /// replacing it.
        /// </summary>
        public List<RecipeElement> Recipes { get; } = new List<RecipeElement>();
    }
}
