/*
 * Runs LineControl commands end to end through a mock driver connected to a mock configuration
 * manager, with a mock line-control service behind it. `ClassInitialize` builds and connects one
 * driver and one line-control server for the whole class and stores both in static properties.
 * Each test seeds the server's `LineControlStatus` by key, sends an `ExecuteCommand` through the
 * driver, and checks the returned dictionary of `LineControl.Property.*` keys. Because the server
 * and driver are shared, status entries that one test stores stay in place for later tests. The
 * driver must be connected before any test runs.
 */
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock;
using Torvonix.Connect.IoT.Driver.Oib.DriverMock.TestScenario;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.LineControl
{
    [TestClass]
    public class LineControl
    {
        /// <summary>
        /// The connected mock driver, created once in `ClassInitialize` and used by every test to
        /// execute commands.
        /// </summary>
        public static MockDriver Driver { get; set; }
        /// <summary>
        /// The mock line-control server that tests fill with status data, held statically so tests
        /// can reach the same instance the driver was connected to.
        /// </summary>
        public static MockLineControlServer LineControlServer { get; set; }

        /// <summary>
        /// Runs once before any test in the class. If either connection assert fails here, the
        /// class's tests cannot run against a connected driver.
        /// </summary>
        [ClassInitialize]
        public static async Task ClassInitialize(TestContext context)
        {
            // Set up a mock configuration server
            MockConfigurationManager configurationServer = new MockConfigurationManager();
            // The service is registered below at `Enterprise:Site1:Area1:ProductionLine1`, a path
            // inside the layout this default factory call sets up.
            configurationServer.SetDefaultFactoryLayout();
            // mock line control service
            LineControlServer = new MockLineControlServer();

            // Registering the line-control service description on the configuration server is what
            // lets the driver find the mock service once it connects.
            configurationServer.RegisterMockService("Enterprise:Site1:Area1:ProductionLine1", LineControlServer.GetServiceDescription());

            // create a driver
            Driver = new MockDriver();
            // This directory becomes the `path` of the extension entry, so the driver looks for
            // the LineControl assembly there.
            string libPath = Driver.CalculatePossibleLibDirectory();

            // Driver not connected initially
            Assert.IsFalse(Driver.IsConnected);

            // One extension descriptor is built as a plain dictionary of name, assembly, path,
            // entry point and settings. It is passed to `Connect` as an array under the
            // `extensions` key. Its `enableMode` is `OnePerLine`, which matches the line-level
            // registration above.
            List<object> extensions = new List<object>
            {
                new Dictionary<string, object>
                {
                    {"name","LineControl" },
                    {"assembly","Torvonix.Connect.IoT.Driver.Oib.LineControl.<SDK>.dll" },
                    {"path", libPath },
                    {"entryPoint","ExtensionMain" },
                    {"settings", new Dictionary<string, object>
                                    {
                                        {"enableMode", "OnePerLine" },
                                        {"callbackPort", 0 },
                                        {"statusReplyTimeout", 30000 }
                                    }
                    }
                },
            };

            // Connect the driver using the desired settings, including the LineControl extension
            await Driver.Connect(new Dictionary<string, object>
            {
                { "configurationManagerAddress", configurationServer.Address },
                { "configurationManagerPort", configurationServer.Port },
                { "localInterface", "127.0.0.1" },
                { "enableOibTraceData", false },
                { "sdkVersion", "Test" },
                { "callbackBasePort", 10000 },
                { "extensions", extensions.ToArray()}
            });

            // Checking after connect, alongside the false check before it, shows that this
            // `Connect` call is what changed the state.
            Assert.IsTrue(Driver.IsConnected);
        }

        [TestMethod]
        public void HappyPath_GetLineStatus()
        {
            // Seeds Line1 with one station whose left and right conveyors carry different recipe,
            // process state and board values. This lets the asserts tell the two sides apart. The
            // download-state enums are set but not checked below.
            LineControlServer.LineControlStatus.Add("Line1", new LineControlLineStatus() { Job = "job", Line = "Line1", LineControlServerHostName = "localhost", ProductionSchedule = "247", StationwiseDownloadStateLeft = StationwiseDownloadState.Enabled, StationwiseDownloadStateRight = StationwiseDownloadState.Disabled, LineControlStationStati = new List<LineControlStationStatus>() { new LineControlStationStatus() { Name = "Station1", LeftConveyorStatus = new LineControlConveyorStatus() { RecipeName = "recipeLeft", StationwiseDownloadState = StationwiseDownloadState.Banned, ProcessState = "Speeding", BoardName = "MegaBoard", BoardSide = "Top" }, RightConveyorStatus = new LineControlConveyorStatus() { RecipeName = "recipeRight", StationwiseDownloadState = StationwiseDownloadState.Disabled, ProcessState = "Stopped", BoardName = "FrozenBoard", BoardSide = "Bottom" }, SetupName = "Setup", ConnectionState = "Crunching" } } });

            // The command is addressed by name with `LineName` as its only argument, and the reply
            // is read back as a string-keyed dictionary.
            Dictionary<string, object> result = Driver.ExecuteCommand<Dictionary<string, object>>(new ExecuteCommand("LineControl.Command.GetLineStatus", new Dictionary<string, object>() {
                { "LineName", "Line1" },
            }), validateOIBResult: true);

            // We expect a non-null result
            Assert.IsNotNull(result);

            // And we attempt to verify that the result in itself represents the correct information
            Assert.IsTrue(result["LineControl.Property.Line.Name"].Equals("Line1"), "Line name is not as expected");
            // Top-level values are compared to strings with `Equals` on the returned object
            // directly. Nested station data comes back as JSON tokens and is read differently
            // below.
            Assert.IsTrue(result["LineControl.Property.Job"].Equals("job"), "Job is not as expected");
            Assert.IsTrue(result["LineControl.Property.ProductionSchedule"].Equals("247"), "ProductionSchedule is not as expected");
            // The station list is a `JArray`, so each element is indexed by property key and
            // converted with `ToString()` before comparing. For example, `stationStatuses[0]`
            // yields `"Station1"` under `LineControl.Property.Station.Name`.
            var stationStatuses = result["LineControl.Property.StationStatus"] as JArray;
            var station1 = stationStatuses[0];
            Assert.IsTrue(station1["LineControl.Property.Station.Name"].ToString().Equals("Station1"), "Station is not as expected");
            Assert.IsTrue(station1["LineControl.Property.Setup.Name"].ToString().Equals("Setup"), "Setup Name is not as expected");
            Assert.IsTrue(station1["LineControl.Property.ConnectionState"].ToString().Equals("Crunching"), "Connection State is not as expected");
            // Conveyor data is one level deeper, under `StationConveyorStatus`, with left and
            // right fields told apart by a `LeftConveyor`/`RightConveyor` prefix. For example, the
            // path is StationStatus, then index 0, then StationConveyorStatus, then
            // `LeftConveyor.Recipe`, giving `"recipeLeft"`.
            var station1Conveyor = stationStatuses[0]["LineControl.Property.StationConveyorStatus"];
            Assert.IsTrue(station1Conveyor["LineControl.Property.LeftConveyor.Recipe"].ToString().Equals("recipeLeft"), "Left Conveyor recipe is not as expected");
            Assert.IsTrue(station1Conveyor["LineControl.Property.LeftConveyor.ProcessState"].ToString().Equals("Speeding"), "Left Conveyor process state is not as expected");
            Assert.IsTrue(station1Conveyor["LineControl.Property.LeftConveyor.Board.Name"].ToString().Equals("MegaBoard"), "Left Conveyor board is not as expected");
            Assert.IsTrue(station1Conveyor["LineControl.Property.LeftConveyor.Board.Side"].ToString().Equals("Top"), "Left Conveyor board side is not as expected");
            Assert.IsTrue(station1Conveyor["LineControl.Property.RightConveyor.Recipe"].ToString().Equals("recipeRight"), "Right Conveyor recipe is not as expected");
            Assert.IsTrue(station1Conveyor["LineControl.Property.RightConveyor.ProcessState"].ToString().Equals("Stopped"), "Right Conveyor process state is not as expected");
            Assert.IsTrue(station1Conveyor["LineControl.Property.RightConveyor.Board.Name"].ToString().Equals("FrozenBoard"), "Right Conveyor board is not as expected");
            Assert.IsTrue(station1Conveyor["LineControl.Property.RightConveyor.Board.Side"].ToString().Equals("Bottom"), "Right Conveyor board side is not as expected");
        }

        [TestMethod]
        public void HappyPath_GetRecipeForStation()
        {
            // The entry is stored under the key `Station1`, and the station inside it is named
            // `Line1`. The conveyor values match those used in the line status test.
            LineControlServer.LineControlStatus.Add("Station1", new LineControlLineStatus() { LineControlStationStati = new List<LineControlStationStatus>() { new LineControlStationStatus() { Name = "Line1", LeftConveyorStatus = new LineControlConveyorStatus() { RecipeName = "recipeLeft", StationwiseDownloadState = StationwiseDownloadState.Banned, ProcessState = "Speeding", BoardName = "MegaBoard", BoardSide = "Top" }, RightConveyorStatus = new LineControlConveyorStatus() { RecipeName = "recipeRight", StationwiseDownloadState = StationwiseDownloadState.Disabled, ProcessState = "Stopped", BoardName = "FrozenBoard", BoardSide = "Bottom" }, SetupName = "Setup", ConnectionState = "Crunching" } } });

            // Both `LineName` and `StationName` are passed, and the reply is read as a flat
            // dictionary.
            Dictionary<string, object> result = Driver.ExecuteCommand<Dictionary<string, object>>(new ExecuteCommand("LineControl.Command.GetRecipeForStation", new Dictionary<string, object>()
            {
               { "LineName", "Line1" },
               { "StationName", "Station1" }
            }), validateOIBResult: true);

            // We expect a non-null result
            Assert.IsNotNull(result);

            // And we attempt to verify that the result in itself represents the correct information
            Assert.IsTrue(result["LineControl.Property.LeftConveyor.Recipe"].Equals("recipeLeft"), "Left Conveyor recipe is not as expected");
            // Unlike `GetLineStatus`, the conveyor keys sit at the top level of the result, so
            // they are compared with `Equals` without any `JArray` or `ToString()` step.
            Assert.IsTrue(result["LineControl.Property.LeftConveyor.ProcessState"].Equals("Speeding"), "Left Conveyor process state is not as expected");
            Assert.IsTrue(result["LineControl.Property.LeftConveyor.Board.Name"].Equals("MegaBoard"), "Left Conveyor board is not as expected");
            Assert.IsTrue(result["LineControl.Property.LeftConveyor.Board.Side"].Equals("Top"), "Left Conveyor board side is not as expected");
            Assert.IsTrue(result["LineControl.Property.RightConveyor.Recipe"].Equals("recipeRight"), "Right Conveyor recipe is not as expected");
            Assert.IsTrue(result["LineControl.Property.RightConveyor.ProcessState"].Equals("Stopped"), "Right Conveyor process state is not as expected");
            Assert.IsTrue(result["LineControl.Property.RightConveyor.Board.Name"].Equals("FrozenBoard"), "Right Conveyor board is not as expected");
            Assert.IsTrue(result["LineControl.Property.RightConveyor.Board.Side"].Equals("Bottom"), "Right Conveyor board side is not as expected");
        }

        /// <summary>
        /// A station that reports only its left conveyor still yields the line status, with the
        /// right conveyor's fields left null.
        /// </summary>
        [TestMethod]
        public void GetLineStatus_StationWithOneConveyor()
        {
            // Assigns by key rather than calling `Add`. Only the left conveyor and its recipe are
            // set, and the right conveyor is left unset.
            LineControlServer.LineControlStatus["Line1"] = new LineControlLineStatus() { Line = "Line1", LineControlStationStati = new List<LineControlStationStatus>() { new LineControlStationStatus() { Name = "Station1", LeftConveyorStatus = new LineControlConveyorStatus() { RecipeName = "recipeLeft" } } } };

            Dictionary<string, object> result = Driver.ExecuteCommand<Dictionary<string, object>>(new ExecuteCommand("LineControl.Command.GetLineStatus", new Dictionary<string, object>() {
                { "LineName", "Line1" },
            }), validateOIBResult: true);

            // The same station, conveyor path as in the line status test, taken in one expression
            // from the first station.
            var station1Conveyor = (result["LineControl.Property.StationStatus"] as JArray)[0]["LineControl.Property.StationConveyorStatus"];
            Assert.AreEqual("recipeLeft", station1Conveyor["LineControl.Property.LeftConveyor.Recipe"].ToString());
            // The missing right conveyor comes back as a JSON null token, so the check is on the
            // token's `Type` rather than on a string value.
            Assert.AreEqual(JTokenType.Null, station1Conveyor["LineControl.Property.RightConveyor.Recipe"].Type);
        }

        /// <summary>
        /// Sends a command that is expected to give no reply data, and needs no status seeding.
        /// </summary>
        [TestMethod]
        public void HappyPath_StopStation()
        {
            // Unlike the other commands, this one passes `validateOIBResult: false`, and the test
            // only checks that the returned dictionary is null.
            Dictionary<string, object> result = Driver.ExecuteCommand<Dictionary<string, object>>(new ExecuteCommand("LineControl.Command.StopStation", new Dictionary<string, object>()
            {
                { "LineName", "Line1" },
                { "StationName", "Station1" }
            }), validateOIBResult: false);

            // We expect a null result
            Assert.IsNull(result);
        }

    }
}
