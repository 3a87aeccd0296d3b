namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Architecture.BaseClasses;

    /// <summary>Represents the barcode placement on a printer</summary>
    [DataContract(Namespace = Cyretix.As.Oib.SiplacePro.Contracts.Constants.NamespaceUriData)]  
    public class PrinterBarcodePlacement : NonServerObjectBase
    {
        // NOTE: if the contract needs to be changed, use a new DataMember index
        // so that the clients won't have Marshalling problems on the wire
        // DataMemberAttribute(Order = x)

        /// <summary>Gets or sets a value indicating whether [camera barcode reading enabled]</summary>
        /// <value><c>true</c> if [camera barcode reading enabled]; otherwise, <c>false</c></value>
        [DataMember]
        public bool CameraBarcodeReadingEnabled { get; set; }

        /// <summary>Gets or sets the Platform Exchange Machine Position X</summary>
        /// <value>The machine position x.</value>
        [DataMember]
        public double PositionX { get; set; }

        /// <summary>Gets or sets the Platform Exchange Machine Position Y</summary>
        /// <value>The machine position y.</value>
        [DataMember]
        public double PositionY { get; set; }

        /// <summary>Gets or sets the type.</summary>
        /// <value>The type.</value>
        [DataMember]
        public long Type_Long { get; set; }

        /// <summary>Gets or sets the lighting type.</summary>
        /// <value>The lighting type.</value>
        [DataMember]
        public PrinterLightingType Lighting { get; set; }

        /// <summary>Gets or sets a value indicating whether [used for verification].</summary>
        /// <value><c>true</c> if [used for verification]; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool UsedForVerification { get; set; }

        /// <summary>Gets or sets a value indicating whether [used for traceability].</summary>
        /// <value><c>true</c> if [used for traceability]; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool UsedForTraceability { get; set; }

        #region Overridden Methods

        /// <summary>Returns a text that represents this PrinterBarcodePlacement</summary>
        /// <returns>The string that represents this type</returns>     
        public override string ToString()
        {
            // Every member is logged, including the Lighting enum, which is formatted through its
            // default ToString.
            StringBuilder sb = new StringBuilder();

            // Any exception while formatting is swallowed, which keeps log calls from failing.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("CameraBarcodeReadingEnabled: {0}, ", CameraBarcodeReadingEnabled);
                // PositionX and PositionY are doubles with no range check in this type.
                sb.AppendFormatSafe("PositionX: {0}, ", PositionX);
                sb.AppendFormatSafe("PositionY: {0}, ", PositionY);
                // Type_Long is a long from the start. Unlike in Printer, there is no obsolete int
                // counterpart.
                sb.AppendFormatSafe("Type_Long: {0}, ", Type_Long);
                sb.AppendFormatSafe("Lighting: {0}, ", Lighting);
                // UsedForVerification and UsedForTraceability are independent flags, so both may
                // be true at once.
                sb.AppendFormatSafe("UsedForVerification: {0}, ", UsedForVerification);
                sb.AppendFormatSafe("UsedForTraceability: {0}, ", UsedForTraceability);
            }
            catch { }

            // The returned string is partial if an append failed.
            return sb.ToString();
        }

        #endregion
    }
}
