namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Architecture.BaseClasses;

    /// <summary>Valvirio Printer</summary> 
    [DataContract(Namespace = Cyretix.As.Oib.SiplacePro.Contracts.Constants.NamespaceUriData)]
    public class Printer : NamedObjectBase
    {       
        // NOTE: if the contract needs to be changed, use a new DataMember index
        // so that the clients won't have Marshalling problems on the wire
        // DataMemberAttribute(Order = x)

        /// <summary>Gets or sets the IPv4 name of the Printer</summary>
        /// <value>The IPv4 name of the Printer</value>
        [DataMember]     
        public string IPName { get; set; }
       
        /// <summary>Gets or sets the IPv4 address of the Printer</summary>
        /// <value>The IPv4 address of the Printer</value>
        [DataMember]     
        public int IPAddress { get; set; }

        /// <summary>Gets or sets a Dictionary with comments per category for this Printer</summary>
        /// <value>A Dictionary with comments per category for this Printer</value>
        [DataMember]
        [System.Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }
        
        /// <summary>Gets or sets a list of ExternallLink objects</summary>
        /// <value>A list of Externall Link objects</value>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }
            
        /// <summary>Gets or sets the software version of the Printer</summary>
        /// <value>The software version of the Printer</value>
        [DataMember]    
        public string SoftwareVersion { get; set; }
        
        /// <summary>Gets or sets the printer type</summary>
        /// <value>The printer type</value>
        [DataMember]
        [System.Obsolete("Please use the new Type_Long property instead.")]
        public int Type
        {
            // This reads the printer type from Type_Long through an unchecked narrowing cast.
            // Types above int.MaxValue come back wrapped.
            get
            {
                return (int)Type_Long;
            }

            // Writing the obsolete int member updates Type_Long, so both members always reflect
            // one stored value.
            set
            {
                Type_Long = value;
            }
        }

        /// <summary>Gets or sets a value indicating whether the an automatic recipe download feature is activ</summary>
        /// <value>
        /// <c>true</c> if the an automatic recipe download feature is activ; otherwise, <c>false</c>
        /// </value>
        [DataMember(Order = 23)]      
        public bool RecipeDownload { get; set; }

        /// <summary>Gets or sets a value indicating whether the printer is recipe downloadable</summary>
        [DataMember(Order = 23)]
        public bool PrinterRecipeDownload { get; set; }

        /// <summary>Gets or sets a Dictionary with comments per category for this Printer</summary>
        /// <value>A Dictionary with comments per category for this Printer</value>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>Gets or sets the printer type</summary>
        /// <value>The printer type</value>
        [DataMember(Order = 26)]
        public long Type_Long { get; set; }

        /// <summary>Gets or sets a value indicating whether the traceability system of the is activ</summary>
        /// <value>
        /// <c>true</c> if the traceability system of the is activ; otherwise, <c>false</c>
        /// </value>
        [DataMember(Order = 27)]
        public bool TraceabilitySystem { get; set; }

        /// <summary>Gets or sets a value indicating whether the 620mm board option is enabled.</summary>
        /// <value><see langword="true"/> if the 620mm board option is enabled; otherwise, <see langword="false"/>.</value>
        [DataMember(Order = 32)]
        public bool Is620mmBoardOptionEnabled { get; set; }

        /// <summary>Gets or sets a value indicating whether the DSM option is enabled.</summary>
        /// <value><see langword="true"/> if the DSM option is enabled; otherwise, <see langword="false"/>.</value>
        [DataMember(Order = 32)]
        public bool IsDSMEnabled { get; set; }

        /// <summary>Gets or sets the available configurations for the current printer.</summary>
        ///  <value>PrinterAvailableConfigurations object.</value>
        [DataMember(Order = 32)]
        public PrinterAvailableConfigurations AvailableConfigurations { get; set; }

        #region Overridden Methods

        /// <summary>Returns a text that represents this printer</summary>
        /// <returns>The string that represents this type</returns>     
        public override string ToString()
        {
            // Only the _Long comments are logged. The obsolete Comments_CR dictionary is a
            // separate serialized member that is not synced with it, and it does not appear in the
            // text.
            StringBuilder sb = new StringBuilder();

            // The Log() extension calls and the nested ToString calls could fail. Any exception is
            // swallowed, and the members after it are dropped from the text.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("IPName: {0}, ", IPName);
                // IPAddress is an int and is logged as a raw integer, not as dotted text.
                sb.AppendFormatSafe("IPAddress: {0}, ", IPAddress);
                // Comments_CR_Long is null unless the sender set it or deserialization filled it,
                // so Log() is called on a possibly null dictionary.
                sb.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
                sb.AppendFormatSafe("SoftwareVersion: {0}, ", SoftwareVersion);
                sb.AppendFormatSafe("Type_Long: {0}, ", Type_Long);
                // RecipeDownload and PrinterRecipeDownload are serialized but are not included in
                // this log text.
                sb.AppendFormatSafe("TraceabilitySystem: {0}, ", TraceabilitySystem);
                sb.AppendFormatSafe("Is620mmBoardOptionEnabled: {0}, ", Is620mmBoardOptionEnabled);
                sb.AppendFormatSafe("IsDSMEnabled: {0}, ", IsDSMEnabled);
                // This embeds the nested configuration's own ToString output, including its
                // trailing ", ". It prints empty when the member is null.
                sb.AppendFormatSafe("AvailableConfigurations: {0}, ", AvailableConfigurations);
                
            }
            catch { }

            // If an append failed, the partial text is returned.
            return sb.ToString();
        }

        #endregion
    }
}
