/*
 * Serializable response mapping setup paths to their active setup and recipe results. The
 * constructor starts it with an empty dictionary, and ToString renders the dictionary through
 * Log().
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class GetActiveSetupAndRecipeResponse
    {
        [DataMember]
        public Dictionary<string /*setupPath*/, ActiveSetupAndRecipeResult> ActiveSetupsAndRecipes { get; set; }

        public GetActiveSetupAndRecipeResponse()
        {
            // Starts empty so callers can add entries without a null check. DataContractSerializer
            // does not run constructors, so after deserialization the value depends on the
            // payload.
            ActiveSetupsAndRecipes = new Dictionary<string, ActiveSetupAndRecipeResult>();
        }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ActiveSetupsAndRecipes: '{0}', ", ActiveSetupsAndRecipes.Log());
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
