/*
 * Reply that maps string keys to ActiveSetupAndRecipeResult entries. It is exchanged as a data
 * contract, and ToString turns the map into one labelled fragment for logging.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetActiveSetupAndRecipeResponse
    {
        /// <summary>
        /// Paths of the ActiveSetup and of the ActiveRecipe.
        /// </summary>
        [DataMember]
        public Dictionary<string, ActiveSetupAndRecipeResult> ActiveSetupsAndRecipes { get; set; }

        /// <summary>
        /// Starts with an empty dictionary, so code that builds a reply can add entries without a
        /// null check. DataContractSerializer does not run constructors, so on deserialization the
        /// dictionary comes from the message instead.
        /// </summary>
        public GetActiveSetupAndRecipeResponse()
        {
            ActiveSetupsAndRecipes = new Dictionary<string, ActiveSetupAndRecipeResult>();
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Any exception from Log or formatting is discarded, so ToString returns only what was
            // appended before the throw.
            try
            {
                sb.AppendFormatSafe("ActiveSetupsAndRecipes: '{0}', ", ActiveSetupsAndRecipes.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
