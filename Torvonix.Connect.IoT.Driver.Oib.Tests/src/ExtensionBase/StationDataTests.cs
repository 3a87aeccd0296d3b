using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.ExtensionBase
{
    [TestClass]
    public class StationDataTests
    {
        /// <summary>
        /// A station whose locations map holds an entry is read back with that location.
        /// </summary>
        [TestMethod]
        public void FromJsonToStationData_ReadsLocations()
        {
            var station = "{\"FullPath\":\"Line1\\\\Station1\",\"Locations\":{\"1\":{\"Location\":\"1\",\"LocationType\":\"Table\",\"DeviceNumber\":2}}}".FromJsonToStationData();

            Assert.AreEqual("Line1\\Station1", station.FullPath);
            Assert.AreEqual("Table", station.Locations["1"].LocationType);
            Assert.AreEqual(2, station.Locations["1"].DeviceNumber);
        }
    }
}
