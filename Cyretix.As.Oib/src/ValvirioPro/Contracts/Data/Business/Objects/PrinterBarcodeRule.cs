namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Architecture.BaseClasses;

    /// <summary>This class defines a barcode rule based on which a barcode on a board gets validated</summary>
    [DataContract(Namespace = Cyretix.As.Oib.SiplacePro.Contracts.Constants.NamespaceUriData)]
    public class PrinterBarcodeRule : NamedObjectBase
    {                   
        // NOTE: if the contract needs to be changed, use a new DataMember index
        // so that the clients won't have Marshalling problems on the wire
        // DataMemberAttribute(Order = x)

        /// <summary>Gets or sets the last update in DoRA version</summary>
        /// <value>The last update in DoRA version</value>
        [DataMember]     
        public string LastUpdateInDoraVersion { get; set; }

        /// <summary>Gets or sets the barcode length</summary>
        /// <value>The barcode length</value>
        [DataMember]     
        public int BarcodeLength { get; set; }

        /// <summary>Gets or sets the start position of the barcode</summary>
        /// <value>The start position of the barcode</value>
        [DataMember]     
        public int BarcodeStart { get; set; }

        /// <summary>Gets or sets a value indicating whether this rule should be interpreted case sensitive or case insensitive</summary>
        /// <value><c>true</c> if case sensitive; <c>false</c> otherwise</value>
        [DataMember]     
        public bool CaseSensitive { get; set; }

        /// <summary>Gets or sets a value indicating whether [remove unprintable character]</summary>
        /// <value><c>true</c> if [remove unprintable character]; otherwise, <c>false</c></value>
        [DataMember]     
        public bool RemoveUnprintableCharacter { get; set; }
        
        /// <summary>Gets or sets a Dictionary with comments per category for this PrinterBarcodeRule</summary>
        /// <value>A Dictionary with comments per category for this PrinterBarcodeRule</value>
        [DataMember]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>Gets or sets a Dictionary with comments per category for this PrinterBarcodeRule</summary>
        /// <value>A Dictionary with comments per category for this PrinterBarcodeRule</value>
        [DataMember]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>Gets or sets a list of ExternallLink objects</summary>
        /// <value>A list of Externall Link objects</value>
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

        #region Overridden Methods

        /// <summary>Returns a text that represents this printer barcode rule</summary>
        /// <returns>The string that represents this type</returns>     
        public override string ToString()
        {
            // The label "Comments_Long" differs from the member name Comments_CR_Long, so
            // searching logs by member name will not match it.
            StringBuilder sb = new StringBuilder();

            // Log() on a null dictionary or list, or any other formatting failure, is swallowed
            // here. Everything after the failure point is missing from the text.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("LastUpdateInDoraVersion: {0}, ", LastUpdateInDoraVersion);
                // BarcodeLength and BarcodeStart are plain ints. This type does not check that
                // they are non-negative or that start plus length fits a barcode.
                sb.AppendFormatSafe("BarcodeLength: {0}, ", BarcodeLength);
                sb.AppendFormatSafe("BarcodeStart: {0}, ", BarcodeStart);
                sb.AppendFormatSafe("CaseSensitive: {0}, ", CaseSensitive);
                sb.AppendFormatSafe("RemoveUnprintableCharacter: {0}, ", RemoveUnprintableCharacter);
                // Only Comments_CR_Long is logged. Comments_CR is a separate serialized dictionary
                // that is not linked to it.
                sb.AppendFormatSafe("Comments_Long: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch { }

            // The result ends with ", " when complete.
            return sb.ToString();
        }

        #endregion
    }
}
