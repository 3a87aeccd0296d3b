/*
 * Describes one printer verification item definition as a named object: a string item id, an int
 * id and an int type, the version of its last update, comments and external links. ToString lays
 * these out in one comma-separated line for logging and swallows formatting errors.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = @"PrinterVerificationItemDefinition", Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterVerificationItemDefinition
        : NamedObjectBase
    {
        [DataMember()]
        public string LastUpdateInDoraVersion { get; set; }
        /// <summary>
        /// ItemId and ItemIdV9_Int are two separate identifiers, and nothing here derives one from
        /// the other or keeps them consistent.
        /// </summary>
        [DataMember()]
        public string ItemId { get; set; }
        [DataMember()]
        public int ItemIdV9_Int { get; set; }
        /// <summary>
        /// ItemType_Int is a bare int, and this class places no limit on the values it may take.
        /// </summary>
        [DataMember()]
        public int ItemType_Int { get; set; }
        [DataMember()]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }
        [DataMember()]
        public List<ExternalLink> ExternalLinks { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe(@"{0}, ", base.ToString());
                builder.AppendFormatSafe(@"LastUpdateInDoraVersion: {0}, ", LastUpdateInDoraVersion);
                builder.AppendFormatSafe(@"ItemId: {0}, ", ItemId);
                builder.AppendFormatSafe(@"ItemIdV9_Int: {0}, ", ItemIdV9_Int);
                builder.AppendFormatSafe(@"ItemType_Int: {0}, ", ItemType_Int);
                builder.AppendFormatSafe(@"Comments_Long: {0}, ", ((object) Comments_CR_Long).Log());
                builder.AppendFormatSafe(@"ExternalLinks: {0}, ", ((object) ExternalLinks).Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
