/*
 * Holds cleaning settings: a list of CleaningMode entries, front and rear start offsets, and one
 * nested settings object per cleaner variant (PrinterCleaningBlue, PrinterCleaningCyclone and
 * PrinterCleaningCycloneDuo). The three variant objects are separate members, and nothing here
 * limits how many of them are set. ToString lists everything after the base text.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;

    [DataContract(Name = "PrinterCleaning", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterCleaning : NonServerObjectBase
    {
        #region public Members
        [DataMember]
        public List<CleaningMode> CleaningModes { get; set; }
        /// <summary>
        /// Both offsets are doubles with no unit or bounds enforced by this class.
        /// </summary>
        [DataMember]
        public double FrontStartOffset { get; set; }
        [DataMember]
        public double RearStartOffset { get; set; } 
        [DataMember]
        public PrinterCleaningBlue Blue { get; set; }
        [DataMember]
        public PrinterCleaningCyclone Cyclone { get; set; }
        [DataMember]
        public PrinterCleaningCycloneDuo CycloneDuo { get; set; }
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
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                // CleaningModes is converted with Log() before formatting. It runs second, so if
                // it throws the output holds only the base text.
                message.AppendFormatSafe("CleaningModes: {0}, ", this.CleaningModes.Log());
                message.AppendFormatSafe("FrontStartOffset: {0}, ", FrontStartOffset);
                message.AppendFormatSafe("RearStartOffset: {0}, ", RearStartOffset);
                message.AppendFormatSafe("Blue: {0}, ", Blue);
                message.AppendFormatSafe("Cyclone: {0}, ", Cyclone);
                message.AppendFormatSafe("CycloneDuo: {0}, ", CycloneDuo);
            }
            catch { }

            return message.ToString();

        }
        #endregion
    }
}
