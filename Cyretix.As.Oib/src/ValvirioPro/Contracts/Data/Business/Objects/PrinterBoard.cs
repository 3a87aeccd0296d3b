namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Architecture.BaseClasses;

    /// <summary>Valvirio Printer Board</summary> 
    [DataContract(Namespace = Cyretix.As.Oib.SiplacePro.Contracts.Constants.NamespaceUriData)]
    public class PrinterBoard : NamedObjectBase
    {
        // NOTE: if the contract needs to be changed, use a new DataMember index
        // so that the clients won't have Marshalling problems on the wire
        // DataMemberAttribute(Order = x)

        /// <summary>Gets or sets a Dictionary with comments per category for this Printer</summary>
        /// <value>A Dictionary with comments per category for this Printer</value>
        [DataMember]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>Gets or sets a Dictionary with comments per category for this Printer</summary>
        /// <value>A Dictionary with comments per category for this Printer</value>
        [DataMember]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>Gets or sets a list of ExternallLink objects</summary>
        /// <value>A list of Externall Link objects</value>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>Gets or sets the Length of the Valvirio Printer Board</summary>
        /// <value>The Printer Board Length</value>
        [DataMember(Order=32)]
        public double Length { get; set; }

        /// <summary>Gets or sets the Width of the Valvirio Printer Board</summary>
        /// <value>The Printer Board Width</value>
        [DataMember(Order = 32)]
        public double Width { get; set; }

        /// <summary>Gets or sets the Height of the Valvirio Printer Board</summary>
        /// <value>The Printer Board Height</value>
        [DataMember(Order = 32)]
        public double Height { get; set; }

        /// <summary>Gets or sets a value indicating whether Valvirio Printer Board is flexible or not</summary>
        /// <value>The Printer Board flag IsFlexible</value>
        [DataMember(Order = 32)]
        public bool IsFlexible { get; set; }
        
        /// <summary>Gets or sets an assosiation to a Spi Top PrinterBoardSide of a printer board</summary>
        /// <value>The assosiation to Printer board Top side.</value>
        [DataMember(Order = 32)]
        public PrinterBoardSide TopSide { get; set; }

        /// <summary>Gets or sets an assosiation to a Spi Bottom PrinterBoardSide of a printer board</summary>
        /// <value>The assosiation to Printer board Bottom side.</value>
        [DataMember(Order = 32)]
        public PrinterBoardSide BottomSide { get; set; }
        #region Overridden Methods

        /// <summary>Returns a text that represents this printer</summary>
        /// <returns>The string that represents this type</returns>
        public override string ToString()
        {
            // Comments_CR is serialized but not logged. Only the _Long comments appear in the
            // text.
            StringBuilder sb = new StringBuilder();

            // Failures in Log() or in the nested side ToString calls are swallowed, so the text
            // may stop early.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // The label "Comments_Long" does not match the member name Comments_CR_Long.
                sb.AppendFormatSafe("Comments_Long: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
                // Length, Width and Height belong to contract order 32. Older senders leave them
                // at 0.
                sb.AppendFormatSafe("Length: {0}, ", Length);
                sb.AppendFormatSafe("Width: {0}, ", Width);
                sb.AppendFormatSafe("Height: {0}, ", Height);
                sb.AppendFormatSafe("IsFlexible: {0}, ", IsFlexible);
                // This embeds the side's own ToString text. It prints empty when the member is
                // null.
                sb.AppendFormatSafe("TopSide: {0}, ", TopSide);
                sb.AppendFormatSafe("BottomSide: {0}, ", BottomSide);
            }
            catch { }

            // The returned text is partial if an append failed.
            return sb.ToString();
        }

        #endregion
    }
}
