/*
 * Holds one serializable printer board element: a board reference, a side, a flag for manual
 * orientation and a custom orientation value, plus two static negative identifiers kept outside
 * the data contract. ToString builds a comma-separated log line that starts with the base class
 * text.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "PrinterBoardElement", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterBoardElement : NonServerObjectBase
    {
        #region public Members
        /// <summary>
        /// These are static and have no DataMember attribute, so every instance shares them and
        /// they are never written to the serialized form. The two values differ by one.
        /// </summary>
        public static long ArtificialOidForPrinterBoardElement1 = -1234567878;
        public static long ArtificialOidForPrinterBoardElement2 = -1234567879;
        [DataMember]
        public long PrinterBoard_Long { get; set; }
        [DataMember]
        public int BoardSide_Int { get; set; }
        [DataMember]
        public bool SetOrientationManually { get; set; }
        [DataMember]
        public int CustomBoardOrientation_Int { get; set; }
        #endregion

        #region public override methods
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        override public string ToString()
        {
            // Each member is appended as a label and value followed by ", ", so the result ends
            // with a trailing separator.
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            // The empty catch swallows any exception from a formatting step, so a failed call
            // returns the text built up to that point instead of throwing.
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("PrinterBoard_Long: {0}, ", PrinterBoard_Long);
                message.AppendFormatSafe("BoardSide_Int: {0}, ", BoardSide_Int);
                message.AppendFormatSafe("SetOrientationManually: {0}, ", SetOrientationManually);
                message.AppendFormatSafe("CustomBoardOrientation_Int: {0}, ", CustomBoardOrientation_Int);
            }
            catch { }

            return message.ToString();

        }
        #endregion
    }
}
