using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using System;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer
{
    /// <summary>
    /// Stands in for the optimizer service: answers the results of the recipes it holds.
    /// </summary>
    public class MockOptimizerServer : MockOibServer
    {
        /// <summary>
        /// Optimizer results by recipe full path.
        /// </summary>
        public Dictionary<string, RecipeDataRecipe> OptimizedRecipes { get; set; } = new Dictionary<string, RecipeDataRecipe>();

        public MockOptimizerServer(string address, int port) : base(address, port) { }
        public MockOptimizerServer(int port) : this("127.0.0.1", port) { } //use local address and given port
        public MockOptimizerServer() : this("127.0.0.1", 0) { } //use local address and free port

        public override string HandleRequest(TcpPacketRequest req)
        {
            switch (req.Method)
            {
                case "GetOptimizerResultsForRecipe":
                    // The first argument is the recipe full path used as the dictionary key; a
                    // request without arguments throws.
                    string recipe = req.Arguments[0].ToString();
                    // A recipe without results is answered with the JSON "null".
                    OptimizedRecipes.TryGetValue(recipe, out RecipeDataRecipe results);
                    return SerializeObject(results);
                default:
                    // Any other method fails loudly with its name in the message.
                    throw new NotImplementedException("MockOptimizerServer/HandleRequest/" + req.Method);
            }
        }

        public ServiceDescription GetServiceDescription()
        {
            var endpoint = $"net.tcp://{Address}:{Port}/MockOibServer/SiplaceProOptimizerInstance/{Guid.NewGuid().ToString()}";
            return new ServiceDescription
            {
                ServiceName = "Siplace.Pro.Optimizer",
                ServiceVersion = "1.0.0",
                ID = 30001,
                MetadataEndpoints = new List<Uri>
                {
                    new Uri(endpoint)
                }
            };
        }
    }
}
