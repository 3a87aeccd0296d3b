/*
 * Describes printer tooling as a named object with the version of its last update, lists of
 * compatible support and clamping types, comment texts and external links. ToString writes each
 * member as "Label: value, " and returns whatever was built if a step throws.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = @"PrinterTooling", Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterTooling
        : NamedObjectBase
    {
        [DataMember()]
        public string LastUpdateInDoraVersion { get; set; }
        /// <summary>
        /// Each entry pairs a long with an int inside a list, so repeated keys are allowed and kept
        /// in the order added; the clamping list has the same shape.
        /// </summary>
        [DataMember()]
        public List<KeyValuePair<long, int>> CompatibleSupportTypes_Long_Int { get; set; }
        [DataMember()]
        public List<KeyValuePair<long, int>> CompatibleClampingTypes_Long_Int { get; set; }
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
                builder.AppendFormatSafe(@"CompatibleSupportTypes_Long_Int: {0}, ",
                    ((object) CompatibleSupportTypes_Long_Int).Log());
                builder.AppendFormatSafe(@"CompatibleClampingTypes_Long_Int: {0}, ",
                    ((object) CompatibleClampingTypes_Long_Int).Log());
                // The label reads "Comments_Long" rather than the property name, as in the other
                // printer objects.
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
