/*
 * Tests that line-planning commands run through a mocked driver return the planning data held by a
 * mock SiplacePro server. Each test builds a one-site, multi-line scenario, registers the server
 * at the Enterprise level and connects. It then calls ExecuteCommand with line, job or recipe
 * paths and parses the returned string with Newtonsoft.Json. One test supplies its own server
 * seeded with default dummy data. Another subscribes to the optimization-result event and checks
 * that the event carries the same data as the command reply.
 */
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests
{
    [TestClass]
    public class LinePlanningCommands
    {
        /// <summary>
        /// Job details come back as a JSON array and recipe details as a single JSON object, so
        /// each reply is parsed with the matching type.
        /// </summary>
        [TestMethod]
        public async Task JobAndRecipeDetailsFromTheServersData()
        {
            TestScenario scenario = await new TestScenario()
                                          .SetOneSiteMultipleLines()
                                          .RegisterSPIServer("Enterprise")
                                          .Connect();

            JArray jobs = JArray.Parse(scenario.Driver.ExecuteCommand<string>(new ExecuteCommand("SiplacePro.Command.GetJobDetails", new Dictionary<string, object>
            {
                { "LineFullPath", "Line1" },
                { "JobFullPath", "Jobs\\Job1" }
            })));
            Assert.AreEqual("Setups\\Setup1", (string)jobs[0]["JobSetupFullPath"]);
            // The board path sits in the first recipe listed for the job, so this checks that the
            // job reply nests recipes and their boards.
            Assert.AreEqual("Boards\\Board1", (string)jobs[0]["Recipes"][0]["BoardFullPaths"][0]);

            JObject recipe = JObject.Parse(scenario.Driver.ExecuteCommand<string>(new ExecuteCommand("SiplacePro.Command.GetRecipeDetails", new Dictionary<string, object>
            {
                { "LineFullPath", "Line1" },
                { "JobFullPath", "Jobs\\Job1" },
                { "RecipeFullPath", "Recipes\\Recipe1" }
            })));
            Assert.AreEqual("Recipes\\Recipe1", (string)recipe["RecipeFullPath"]);
            // Takes the first board, placement list and component placement in turn; an empty list
            // throws instead of failing the assertion.
            Assert.AreEqual("R1", (string)recipe["Boards"][0]["PlacementLists"][0]["ComponentPlacements"][0]["ReferenceDesignator"]);
        }

        /// <summary>
        /// A scenario given its own SiplacePro server registers that server.
        /// </summary>
        [TestMethod]
        public async Task JobDetailsFromTheScenariosOwnServer()
        {
            var server = new MockSiplaceProServer();
            // Seeding the server gives it the Job1 data that the setup-path assertion below
            // expects.
            server.AddDefaultDummyData();
            TestScenario scenario = await new TestScenario()
                                          .SetOneSiteMultipleLines()
                                          .RegisterSPIServer("Enterprise", server)
                                          .Connect();

            JArray jobs = JArray.Parse(scenario.Driver.ExecuteCommand<string>(new ExecuteCommand("SiplacePro.Command.GetJobDetails", new Dictionary<string, object>
            {
                { "LineFullPath", "Line1" },
                { "JobFullPath", "Jobs\\Job1" }
            })));
            Assert.AreEqual("Setups\\Setup1", (string)jobs[0]["JobSetupFullPath"]);
        }

        /// <summary>
        /// The reply and the event carry the recipe's optimization results as the server holds them.
        /// </summary>
        [TestMethod]
        public async Task OptimizationResultFromTheServersData()
        {
            TestScenario scenario = await new TestScenario()
                                          .SetOneSiteMultipleLines()
                                          .RegisterSPIServer("Enterprise")
                                          .SubscribeEvent("SiplacePro.Event.OptimizationResult")
                                          .Connect();

            string reply = scenario.Driver.ExecuteCommand<string>(new ExecuteCommand("SiplacePro.Command.GetOptimizationResult", new Dictionary<string, object>
            {
                { "LineFullPath", "Line1" },
                { "RecipeFullPath", "Recipes\\Recipe1" }
            }));
            JArray stations = JArray.Parse(reply);
            // Single() throws unless exactly one station is returned for the line and recipe.
            Assert.AreEqual("Line1\\Station1", (string)stations.Single()["StationFullPath"]);
            Assert.AreEqual(1.62, (double)stations[0]["CycleTimeSeconds"]);
            Assert.AreEqual(1.35, (double)stations[0]["OptimizationResultDataPerModule"].Single()["BuildTimeSeconds"]);

            scenario.WaitForEventOccurrence(5000);
            // Serializing the event property again must reproduce the reply string exactly, so
            // property order and number formatting have to match.
            Assert.AreEqual(reply, JsonConvert.SerializeObject(scenario.GetEventOccurrences().Single().EventProperties["SiplacePro.Property.OptimizationResult"]));
        }
    }
}
