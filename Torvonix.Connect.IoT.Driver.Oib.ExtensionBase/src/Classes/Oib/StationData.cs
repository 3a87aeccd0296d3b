using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib
{
    public class StationData : IStationData
    {
        public string FriendlyName { get; set; }
        public string FullPath { get; set; }
        public string SerialNumber { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// The dictionary starts empty, so the property is never null unless set to null. The
        /// values are an interface type, read from JSON as <see cref="LocationData"/>.
        /// </summary>
        public Dictionary<string, ILocationData> Locations { get; set; } = new Dictionary<string, ILocationData>();
        public Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums.StationType StationType { get; set; }
        public string IPAddress { get; set; }
        public long SiplaceProOID { get; set; }
        public int ConveyorLaneCount { get; set; }
        public int DeviceInLinePosition { get; set; }
        public int DeviceVerticalPositionInLine { get; set; }
        public string LineFullPath { get; set; }
        public string StationId { get; set; }
    }

    /// <summary>
    /// Class that offers custom methods to convert an object to <see cref="IStationData"/>
    /// </summary>
    public static class StationDataExtensions
    {


        /// <summary>
        /// Converts <see cref="IStationData"/> object to "custom" json structure 
        /// </summary>
        /// <param name="obj">StationData instance</param>
        /// <returns>Anonymous object with the station data</returns>
        public static dynamic ToJson(this IStationData obj)
        {
            // StationType and SiplaceProOID are emitted as strings. Locations, StationId and
            // LineFullPath are left out.
            return new
            {
                FriendlyName = obj.FriendlyName,
                FullPath = obj.FullPath,
                Model = obj.Model,
                SerialNumber = obj.SerialNumber,
                StationType = obj.StationType.ToString(),
                IPAddress = obj.IPAddress,
                SiplaceProOID = obj.SiplaceProOID.ToString(),
                ConveyorLaneCount = obj.ConveyorLaneCount,
                DeviceInLinePosition = obj.DeviceInLinePosition,
                DeviceVerticalPositionInLine = obj.DeviceVerticalPositionInLine,
            };
        }

        
        /// <summary>
        /// Converts json string to StationData object
        /// </summary>
        /// <param name="json">json string</param>
        /// <returns>StationData object</returns>
        public static IStationData FromJsonToStationData(this string json)
        {
            // Ignoring metadata means "$id" and "$ref" are not read, so the reference settings
            // here have no effect on reading input.
            return JsonConvert.DeserializeObject<StationData>(json,
                new JsonSerializerSettings
                {
                    MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
                    PreserveReferencesHandling = PreserveReferencesHandling.All,
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    Converters = { new LocationDataConverter() },
                });
        }

        /// <summary>
        /// Reads each value of <see cref="IStationData.Locations"/> as a <see cref="LocationData"/>
        /// </summary>
        private class LocationDataConverter : CustomCreationConverter<ILocationData>
        {
            public override ILocationData Create(Type objectType) => new LocationData();
        }
    }
}
