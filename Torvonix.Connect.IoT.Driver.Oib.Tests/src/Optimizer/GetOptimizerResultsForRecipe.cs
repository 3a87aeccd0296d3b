/*
 * Stores a two-station recipe in the mock optimizer under a path, runs the driver's
 * GetOptimizerResultsForRecipe command for that path, and checks the setup and line names in the
 * returned dictionary. ScenarioBuilder.Run does the setup and connection first, then hands the
 * connected driver and mock optimizer to the lambda.
 */
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Optimizer
{
    [TestClass]
    public class GetOptimizerResultsForRecipe
    {
        [TestMethod]
        public async Task HappyPath()
        {

            // Only Setup.Name and Setup.Line.Name reach the assertions below. The station names
            // and the build times 101, 102, 201 and 202 can change without affecting this test's
            // outcome.
            var testObject = new RecipeDataRecipe()
            {
                Setup = new RecipeDataSetup()
                {
                    Name= "Setup001",
                    Line = new RecipeDataLine()
                    {
                        Name ="Line1",
                        Stations = new List<RecipeDataStation>()
                        {
                            new RecipeDataStation()
                            {
                                Name = "Station1",
                                PlacementAreas = new List<RecipeDataPlacementArea>()
                                {
                                    new RecipeDataPlacementArea()
                                    {
                                        BuildTime = 101
                                    },
                                    new RecipeDataPlacementArea()
                                    {
                                        BuildTime = 102
                                    },
                                }
                            },
                            new RecipeDataStation()
                            {
                                Name = "Station2",
                                PlacementAreas = new List<RecipeDataPlacementArea>()
                                {
                                    new RecipeDataPlacementArea()
                                    {
                                        BuildTime = 201
                                    },
                                    new RecipeDataPlacementArea()
                                    {
                                        BuildTime = 202
                                    },
                                }
                            },
                        }
                    }
                }
            };

            // The lambda is a synchronous Action, so it runs inside Run only after the driver has
            // connected.
            await new ScenarioBuilder().Run((driver, optimizer) =>
            {
                // The dictionary key is the same string passed as RecipeFullPath below. Keep the
                // two identical so the command names the recipe stored here.
                optimizer.OptimizedRecipes["Recipes/TestRecipe001"] = testObject;
                // The result is read as a dictionary keyed by property names, which the assertions
                // index with "Optimizer.Property.Setup.*" strings.
                var result = driver.ExecuteCommand<Dictionary<String, Object>>(
                    new ExecuteCommand("Optimizer.Command.GetOptimizerResultsForRecipe", new Dictionary<String, Object>()
                    {
                        { "RecipeFullPath","Recipes/TestRecipe001" }
                    }), true);
                // If a key is absent, the indexer throws KeyNotFoundException before any
                // comparison happens, so a missing property fails the test with an exception.
                Assert.AreEqual(result["Optimizer.Property.Setup.Name"], testObject.Setup.Name);
                Assert.AreEqual(result["Optimizer.Property.Setup.Line.Name"], testObject.Setup.Line.Name);
            });
        }
    }
}
