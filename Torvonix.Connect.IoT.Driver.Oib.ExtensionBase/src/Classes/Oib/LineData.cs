using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Newtonsoft.Json;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib
{
    /// <summary>
    /// Plain data holder mirroring ILineData, with no validation of the fields.
    /// </summary>
    public class LineData : ILineData
    {
        public string FriendlyName { get; set; }
        public string FullPath { get; set; }
        public string Name { get; set; }
        public string Area { get; set; }
        public string Site { get; set; }
        public string SiplaceProEndPoint { get; set; }
        public string Isa95Path { get; set; }
        public int OID { get; set; }
    }

    /// <summary>
    /// Class that offers custom methods to convert an object to <see cref="ILineData"/>
    /// </summary>
    public static class LineDataExtensions
    {

        /// <summary>
        /// Converts json string to LineData object
        /// </summary>
        /// <param name="json">json string</param>
        /// <returns>LineData object</returns>
        public static ILineData FromJsonToLineData(this string json)
        {
            return JsonConvert.DeserializeObject<LineData>(json,
                new JsonSerializerSettings { MetadataPropertyHandling = MetadataPropertyHandling.Ignore });
        }

        /// <summary>
        /// Converts <see cref="ILineData"/> object to "custom" json structure 
        /// </summary>
        /// <param name="obj">LineData instance</param>
        /// <returns>Anonymous object with the line data</returns>
        public static dynamic ToJson(this ILineData obj)
        {

            // Only FriendlyName and FullPath are emitted, and the other line fields are left out.
            return new
            {
                FriendlyName = obj.FriendlyName,
                FullPath = obj.FullPath,
            };
        }
    }
}
