/*
 * Settings for the Cyclone cleaner variant, referenced from PrinterCleaning.Cyclone. They are four
 * advance values named by their place relative to wet, vacuum and dry, a vacuum-on duration, a
 * step mode flag, a vacuum clean start time and a paste ridge removal flag. ToString writes all
 * eight in declaration order after the base text.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "PrinterCleaningCyclone", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterCleaningCyclone : NonServerObjectBase
    {
        #region public Members
        /// <summary>
        /// The four advance values are independent doubles. This class neither orders them nor
        /// checks them against each other.
        /// </summary>
        [DataMember]
        public double AdvanceBeforeWet { get; set; }
        [DataMember]
        public double AdvanceAfterWet { get; set; }
        [DataMember]
        public double AdvanceBeforeVacuum { get; set; }
        [DataMember]
        public double AdvanceBeforeDry { get; set; }
        [DataMember]
        public int VacuumOnDuration { get; set; }
        /// <summary>
        /// FabricAdvanceStepMode, VacuumOnDuration, VacCleanStartTime and PasteRidgeRemoval match
        /// same-named members of PrinterCleaningCycloneDuo in both name and type, so code copying
        /// between the two can assign them one to one.
        /// </summary>
        [DataMember]
        public bool FabricAdvanceStepMode { get; set; } 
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
            // Swallowed errors leave the partial text as the result.
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("AdvanceBeforeWet: {0}, ", AdvanceBeforeWet);
                message.AppendFormatSafe("AdvanceAfterWet: {0}, ", AdvanceAfterWet); 
                message.AppendFormatSafe("AdvanceBeforeVacuum: {0}, ", AdvanceBeforeVacuum); 
                message.AppendFormatSafe("AdvanceBeforeDry: {0}, ", AdvanceBeforeDry);
                message.AppendFormatSafe("VacuumOnDuration: {0}, ", VacuumOnDuration); 
                message.AppendFormatSafe("FabricAdvanceStepMode: {0}, ", FabricAdvanceStepMode);
                message.AppendFormatSafe("VacCleanStartTime: {0}, ", VacCleanStartTime);
                message.AppendFormatSafe("PasteRidgeRemoval: {0}, ", PasteRidgeRemoval);
            }
            catch { }

            return message.ToString();

        }
        #endregion
    }
}
