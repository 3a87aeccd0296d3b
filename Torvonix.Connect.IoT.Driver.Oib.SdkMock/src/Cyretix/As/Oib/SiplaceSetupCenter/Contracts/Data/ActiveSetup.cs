/*
 * Names the active setup by its station, setup and line paths; NewRecipeActiveReport pairs it with
 * an ActiveRecipe.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class ActiveSetup
    {
        public string StationPath { get; set; }

        public string SetupPath { get; set; }

        public string LinePath { get; set; }

		public ActiveSetup ()
		{
		}
	}
}
