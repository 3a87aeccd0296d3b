/*
 * Reports a newly active recipe by pairing an ActiveSetup with an ActiveRecipe; both are null
 * until assigned.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class NewRecipeActiveReport
    {
        public ActiveSetup ActiveSetup { get; set; }

        public ActiveRecipe ActiveRecipe { get; set; }

		public NewRecipeActiveReport ()
		{
		}
	}
}
