/*
 * Checks that the core turns a full backslash-separated path into a line or station name using a
 * regex pattern supplied through the communication settings. Each test builds its own service
 * container and loads the pattern into the settings singleton under a resolver key. Only after
 * that does it ask the container for the core and compare the result with the expected name.
 */
using Torvonix.Connect.IoT.Driver.Oib.Driver.Common;
using Torvonix.Connect.IoT.Driver.Oib.Driver.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.Oib.Adapters;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests
{
    [TestClass]
    public class CoreTests
    {
        /// <summary>
        /// With the pattern .*\\(.*), the greedy .* runs up to the last backslash. For both path
        /// depths the first capture group therefore holds only the final Line1-... segment.
        /// </summary>
        [DataRow(@"TORVONIX\TORVONIX AssetBrowser Test\Line1-811db92b-5a2b-4ec4-8a6c-0bf9a755ea10", @".*\\(.*)", "Line1-811db92b-5a2b-4ec4-8a6c-0bf9a755ea10")]
        [DataRow(@"TORVONIX AssetBrowser Test\Line1-811db92b-5a2b-4ec4-8a6c-0bf9a755ea10", @".*\\(.*)", "Line1-811db92b-5a2b-4ec4-8a6c-0bf9a755ea10")]
        [TestMethod]
        public void Resolve_LineName(string fullPathLine, string regex, string expectedResult)
        {
            ServiceCollection serviceCollection = new ServiceCollection();
            _ = serviceCollection.AddSingleton<IDriverLogger, IoTLogger>();
            _ = serviceCollection.AddSingleton<ICommunicationSettings, CommunicationSettings>();
            _ = serviceCollection.AddScoped<IOibCore, OibCore>();

            ServiceProvider serviceProvider = serviceCollection.BuildServiceProvider();
            // Only the LineNameResolver key is loaded, so this test sets no station pattern.
            serviceProvider.GetRequiredService<ICommunicationSettings>().Load(new Dictionary<string, object>
            {
                {"LineNameResolver", regex}
            });

            IOibCore core = serviceProvider.GetRequiredService<IOibCore>();

            string lineName = core.ResolveLineName(fullPathLine);

            // If the resolver returns null, Equals throws and the test fails with an exception
            // rather than an assertion message.
            Assert.IsTrue(lineName.Equals(expectedResult));
        }

        [DataRow(@"Stations\SX4 01", @".*\\(.*)", "SX4 01")]
        [DataRow(@"TORVONIX\Stations\SX4 01", @".*\\(.*)", "SX4 01")]
        [TestMethod]
        public void Resolve_StationName(string fullPathLine, string regex, string expectedResult)
        {
            ServiceCollection serviceCollection = new ServiceCollection();
            _ = serviceCollection.AddSingleton<IDriverLogger, IoTLogger>();
            _ = serviceCollection.AddSingleton<ICommunicationSettings, CommunicationSettings>();
            // The core is registered and resolved as the concrete class rather than the interface,
            // so the call below is made on OibCore itself.
            _ = serviceCollection.AddScoped<OibCore, OibCore>();

            ServiceProvider serviceProvider = serviceCollection.BuildServiceProvider();
            serviceProvider.GetRequiredService<ICommunicationSettings>().Load(new Dictionary<string, object>
            {
                {"StationNameResolver", regex}
            });

            OibCore core = serviceProvider.GetRequiredService<OibCore>();

            string stationName = core.ResolveStationName(fullPathLine);

            Assert.IsTrue(stationName.Equals(expectedResult));
        }
    }
}
