/*
 * Describes a named rule set for printer verification items, holding a VerificationRules object
 * together with the version of its last update, comments and external links. ToString writes these
 * as "Label: value, " pairs and returns a partial string if formatting fails.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = @"PrinterVerificationItemRuleSet", Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterVerificationItemRuleSet
        : NamedObjectBase
    {
        [DataMember()]
        public string LastUpdateInDoraVersion { get; set; }
        [DataMember()]
        public VerificationRules VerificationRules { get; set; }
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
                // VerificationRules is a single object, so it goes straight to the placeholder
                // instead of through Log() like the collections below.
                builder.AppendFormatSafe(@"VerificationRules: {0}, ", VerificationRules);
                // Comments_CR_Long is logged under the label "Comments_Long".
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
