namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Name and namespace must stay fixed for wire compatibility.
    /// </summary>
    [DataContractAttribute(Name = "PrinterBoardElement", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterBoardElement : NonServerObjectBase
    {
        //variables used for creating an "artificial" save in objman, because storing this object leads in an error
        public static long ArtificialOidForPrinterBoardElement1 = -1234567878;

        /// <summary>
        /// Differs from the first value by one; code comparing OIDs must match each value exactly.
        /// </summary>
        public static long ArtificialOidForPrinterBoardElement2 = -1234567879;

        /// <summary>
        /// A long reference to a printer board, not the board object itself.
        /// </summary>
        [DataMember]
        public long PrinterBoard_Long { get; set; }

        /// <summary>
        /// Gets or sets the board side.
        /// </summary>
        [DataMember]
        public int BoardSide_Int { get; set; }

        /// <summary>
        /// Gets or sets whether the orientation is set manually.
        /// </summary>
        [DataMember]
        public bool SetOrientationManually { get; set; }

        /// <summary>
        /// Gets or sets the custom board orientation.
        /// </summary>
        [DataMember]
        public int CustomBoardOrientation_Int { get; set; }

        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Formatting errors are swallowed and the text so far is returned.
            try
            {
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                ExtensionMethods.AppendFormatSafe(sb, "PrinterBoard_Long: {0}, ", PrinterBoard_Long);
                ExtensionMethods.AppendFormatSafe(sb, "BoardSide_Int: {0}, ", BoardSide_Int);
                ExtensionMethods.AppendFormatSafe(sb, "SetOrientationManually: {0}, ", SetOrientationManually);
                ExtensionMethods.AppendFormatSafe(sb, "CustomBoardOrientation_Int: {0}, ", CustomBoardOrientation_Int);
            }
            catch { }
            return sb.ToString();
        }
    }
}
