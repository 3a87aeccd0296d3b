/*
 * Describes a named printer verification list: the version of its last update, its verification
 * items, comments and external links. ToString flattens these into a comma-separated line for
 * logging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = @"PrinterVerificationList", Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterVerificationList
        : NamedObjectBase
    {
        [DataMember()]
        public string LastUpdateInDoraVersion { get; set; }
        /// <summary>
        /// Each entry pairs a long key with a whole PrinterVerificationItemDefinition, so the
        /// serialized list holds full definitions, and as a list of pairs it allows repeated keys
        /// and keeps insertion order.
        /// </summary>
        [DataMember()]
        public List<KeyValuePair<long, PrinterVerificationItemDefinition>> VerificationItems_CR_Long { get; set; }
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
                // This member is logged under "VerificationItems", not its property name
                // VerificationItems_CR_Long.
                builder.AppendFormatSafe(@"VerificationItems: {0}, ", ((object) VerificationItems_CR_Long).Log());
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
