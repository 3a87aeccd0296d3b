namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Name and namespace are the wire identity; both must stay fixed for peers to stay compatible.
    /// </summary>
    [DataContractAttribute(Name = "Printer", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Printer : NamedObjectBase
    {
        /// <summary>
        /// Gets or sets the IP name.
        /// </summary>
        [DataMember]
        public string IPName { get; set; }

        /// <summary>
        /// The address is carried as an int; no byte order for it is fixed in this class, so both
        /// sides must agree on it.
        /// </summary>
        [DataMember]
        public int IPAddress { get; set; }

        /// <summary>
        /// Gets or sets the printer comments.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>
        /// Gets or sets the external link
        /// </summary>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// Gets or sets the printer software version
        /// </summary>
        [DataMember]
        public string SoftwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the printer type.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Type_Long property instead.")]
        public int Type { get { return (int)this.Type_Long; } set { this.Type_Long = value; } }

        /// <summary>
        /// Activates the online recipe download form 6.2 SP1
        /// </summary>
        [DataMember(Order = 23)]
        public bool RecipeDownload { get; set; }

        /// <summary>
        /// Sets the recipe download time form 6.2 SP8
        /// </summary>
        [DataMember(Order = 23)]
        public bool PrinterRecipeDownload { get; set; }

        /// <summary>
        /// Gets or sets the printer comments.
        /// </summary>
        [DataMember(Order=26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// Gets or sets the printer type.
        /// </summary>
        [DataMember(Order=26)]
        public long Type_Long { get; set; }

        /// <summary>
        /// Activates the interface to a third party traceability software
        /// </summary>
        [DataMember(Order = 27)]
        public bool TraceabilitySystem { get; set; }

        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Formatting errors are swallowed and partial text returned.
            try
            {
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                ExtensionMethods.AppendFormatSafe(sb, "IPName: {0}, ", IPName);
                ExtensionMethods.AppendFormatSafe(sb, "IPAddress: {0}, ", IPAddress);
                // Only the long comment form, not Comments_CR, is written to the log.
                ExtensionMethods.AppendFormatSafe(sb, "Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                ExtensionMethods.AppendFormatSafe(sb, "ExternalLinks: {0}, ", ExternalLinks.Log());
                ExtensionMethods.AppendFormatSafe(sb, "SoftwareVersion: {0}, ", SoftwareVersion);
                ExtensionMethods.AppendFormatSafe(sb, "Type_Long: {0}, ", Type_Long);
                ExtensionMethods.AppendFormatSafe(sb, "TraceabilitySystem: {0}, ", TraceabilitySystem);
            }
            catch { }
            return sb.ToString();
        }
    }
}
