/*
 * Settings for the Blue cleaner variant, held by PrinterCleaning.Blue: a vacuum-on duration, a
 * vacuum clean start time and a paste ridge removal flag. ToString formats them after the base
 * text.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "PrinterCleaningBlue", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterCleaningBlue : NonServerObjectBase
    {
        #region public Members
        /// <summary>
        /// VacuumOnDuration is an int while VacCleanStartTime is a double. The same pair, with the
        /// same types, appears again in the Cyclone and CycloneDuo settings classes.
        /// </summary>
        [DataMember]
        public int VacuumOnDuration { get; set; }
        [DataMember]
        public double VacCleanStartTime { get; set; } 
        [DataMember]
        public bool PasteRidgeRemoval { get; set; }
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
            // Errors inside the try are discarded, and the partial text is returned.
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("VacuumOnDuration: {0}, ", VacuumOnDuration);
                message.AppendFormatSafe("VacCleanStartTime: {0}, ", VacCleanStartTime);
                message.AppendFormatSafe("PasteRidgeRemoval: {0}, ", PasteRidgeRemoval);
            }
            catch { }

            return message.ToString();

        }
        #endregion
    }
}
