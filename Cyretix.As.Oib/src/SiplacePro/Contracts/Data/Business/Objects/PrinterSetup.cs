namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Name and namespace must stay fixed for wire compatibility.
    /// </summary>
    [DataContractAttribute(Name = "PrinterSetup", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterSetup : NamedObjectBase
    {
        /// <summary>
        /// Gets or sets the line.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Line_Long property instead.")]
        public int Line { get { return (int)this.Line_Long; } set { this.Line_Long = value; } }

        /// <summary>
        /// Gets or sets the printer setup comments.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>
        /// Gets or sets the external links.
        /// </summary>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// Gets or sets the printer setup comments.
        /// </summary>
        [DataMember(Order=26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// Gets or sets the line.
        /// </summary>
        [DataMember(Order=26)]
        public long Line_Long { get; set; }

        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Formatting errors are swallowed and partial text is returned.
            try
            {
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                // Only the long forms are logged, since the int view may be truncated.
                ExtensionMethods.AppendFormatSafe(sb, "Line_Long: {0}, ", Line_Long);
                ExtensionMethods.AppendFormatSafe(sb, "Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                ExtensionMethods.AppendFormatSafe(sb, "ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
