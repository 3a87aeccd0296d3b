/*
 * Holds one feeder type record and turns it into an anonymous object for serialization.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class FeederData : IFeederData
    {
        public long OID_Long { get; set; }
        public string Name { get; set; }
        public string FullPath { get; set; }
        public long Code { get; set; }
    }

    public static class FeederDataExtensions
    {
        /// <summary>
        /// Renames OID_Long to Id and keeps Code, Name and FullPath. A record with OID_Long 42 and
        /// Code 7 becomes { Id = 42, Code = 7, Name, FullPath }.
        /// </summary>
        public static object ToJson(this IFeederData obj)
        {
            return new
            {
                Id = obj.OID_Long,
                Code = obj.Code,
                Name = obj.Name,
                FullPath = obj.FullPath,
            };
        }
    }
}
