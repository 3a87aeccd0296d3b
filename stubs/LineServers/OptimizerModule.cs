/*
 * Registers a mock optimizer server under the layout element and adds a command that stores a
 * recipe's optimizer results, keyed by recipe name.
 */
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;

namespace Torvonix.Connect.IoT.Driver.Oib.LineServers
{
    /// <summary>
    /// The optimizer server of the Optimizer extension. A typed command stores the optimizer
    /// results of a recipe.
    /// </summary>
    public class OptimizerModule : ServerModule
    {
        private MockOptimizerServer m_Server;

        public override string Name => "Optimizer";

        public override void Start(MockConfigurationManager configurationManager, string layoutElement)
        {
            m_Server = new MockOptimizerServer();
            configurationManager.RegisterMockService(layoutElement, m_Server.GetServiceDescription());

            AddCommand("Optimizer.Recipe", "<recipe> <setup> <line> <station> ...: the optimizer results of the recipe", args =>
            {
                m_Server.OptimizedRecipes[args[0]] = new RecipeDataRecipe
                {
                    Name = args[0],
                    Setup = new RecipeDataSetup
                    {
                        Name = args[1],
                        Line = new RecipeDataLine { Name = args[2], Stations = args.Skip(3).Select(s => new RecipeDataStation { Name = s }).ToList() }
                    }
                };
            });
        }

        public override void Stop()
        {
            m_Server?.StopServer();
        }
    }
}
