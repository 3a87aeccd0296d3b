/*
 * Named data contract holding printer board comments in two dictionaries, one with long-valued
 * pairs and one with int-valued pairs, plus a list of external links. ToString logs the base text,
 * the long-valued comments and the links.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContractAttribute(Name = "PrinterBoard", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterBoard : NamedObjectBase
    {
        /// <summary>
        /// Gets or sets the printer board comments.
        /// </summary>
        [DataMember]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// This int-valued comment map is serialized but never written by ToString.
        /// </summary>
        [DataMember]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>
        /// Gets or sets the external link
        /// </summary>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            // Declared outside the try so the partially built text survives an exception.
            StringBuilder sb = new StringBuilder();
            // The empty catch swallows any exception, so the result keeps whatever was appended
            // before the failure.
            try
            {
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                // The log label is "Comments_Long" rather than the property name, so log searches
                // must use that label.
                ExtensionMethods.AppendFormatSafe(sb, "Comments_Long: {0}, ", Comments_CR_Long.Log());
                // If the call above throws, the links are not logged and the output ends after the
                // base text.
                ExtensionMethods.AppendFormatSafe(sb, "ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
