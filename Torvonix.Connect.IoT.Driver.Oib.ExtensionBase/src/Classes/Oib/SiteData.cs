using System.Diagnostics;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Newtonsoft.Json;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib
{
    [DebuggerDisplay("[SiteData] Name={Name}, FullPath={FullPath}, OID={OID}")]
    public class SiteData : ISiteData
    {
        /// <summary>
        /// <see cref="ISiteData.Name"/>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// <see cref="ISiteData.FullPath"/>
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// <see cref="ISiteData.OID"/>
        /// </summary>
        public int OID { get; set; }
    }
    
    /// <summary>
    /// Class that offers custom methods to convert an object to <see cref="ISiteData"/>
    /// </summary>
    public static class SiteDataExtensions
    {
        
        /// <summary>
        /// Converts json string to SiteData object
        /// </summary>
        /// <param name="json">json string</param>
        /// <returns>SiteData object</returns>
        public static ISiteData FromJsonToSiteData (this string json)
        {
            // Ignoring metadata properties means "$id" and "$type" entries in the input are
            // skipped, not read.
            return JsonConvert.DeserializeObject<SiteData>(json,
                new JsonSerializerSettings { MetadataPropertyHandling = MetadataPropertyHandling.Ignore });
        }

        /// <summary>
        /// Converts <see cref="ISiteData"/> object to "custom" json structure 
        /// </summary>
        /// <param name="obj">SiteData instance</param>
        /// <returns>Anonymous object with the site data</returns>
        public static dynamic ToJson(this ISiteData obj)
        {

            // Only the three site fields are emitted, whatever the concrete type holds.
            return new
            {
                Name = obj.Name,
                FullPath = obj.FullPath,
                OID = obj.OID
            };
        }
    }
}
