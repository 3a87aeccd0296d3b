namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Architecture.BaseClasses;

    /// <summary>Valvirio Printer AvailableConfigurations</summary> 
    [DataContract(Namespace = Cyretix.As.Oib.SiplacePro.Contracts.Constants.NamespaceUriData)]
    public class PrinterAvailableConfigurations : NonServerObjectBase
    {
        // NOTE: if the contract needs to be changed, use a new DataMember index
        // so that the clients won't have Marshalling problems on the wire
        // DataMemberAttribute(Order = x)

        /// <summary>Gets or sets type of available deposition.</summary>
        [DataMember]
        public AvailableApplicators Deposition { get; set; }

        /// <summary>Gets or sets type of available clamp.</summary>
        [DataMember]
        public AvailableClamps Clamping { get; set; }

        /// <summary>Gets or sets the type of available support.</summary>
        [DataMember]
        public AvailablePrinterTooling Support { get; set; }

        /// <summary>Gets or sets type of available cleaning.</summary>
        [DataMember]
        public AvailablePrinterCleaning Cleaning { get; set; }
        
        /// <summary>Gets or sets a value indicating whether printer is configured for HawkEye.</summary>
        [DataMember]
        public bool HawkEye { get; set; }

        #region Overridden Methods

        /// <summary>Returns a text that represents this printer</summary>
        /// <returns>The string that represents this type</returns>     
        public override string ToString()
        {
            // The enum members are formatted with their default ToString.
            StringBuilder sb = new StringBuilder();

            // Formatting errors are swallowed so that logging never throws from here.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Deposition: {0}, ", Deposition);
                sb.AppendFormatSafe("Clamping: {0}, ", Clamping);
                sb.AppendFormatSafe("Support: {0}, ", Support);
                sb.AppendFormatSafe("Cleaning: {0}, ", Cleaning);
                // HawkEye is the last entry. The text always ends with ", ".
                sb.AppendFormatSafe("HawkEye: {0}, ", HawkEye);
            }
            catch { }

            // When a failure happened partway, only the text before it is returned.
            return sb.ToString();
        }

        #endregion
    }
}
