/*
 * Settings for the CycloneDuo cleaner variant, referenced from PrinterCleaning.CycloneDuo. In
 * place of the four Cyclone advance values it has a single CleanerFabricAdvance, followed by the
 * same vacuum duration, step mode, start time and ridge removal members. ToString lists all five
 * after the base text.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "PrinterCleaningCycloneDuo", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterCleaningCycloneDuo : NonServerObjectBase
    {
        #region public Members
        /// <summary>
        /// This is the only member with no same-named counterpart in PrinterCleaningCyclone.
        /// </summary>
        [DataMember]
        public double CleanerFabricAdvance { get; set; }
        [DataMember]
        public int VacuumOnDuration { get; set; } 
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
            // Each call appends "Name: value, ", so for example VacuumOnDuration = 5 produces
            // "VacuumOnDuration: 5, ". Any exception inside the try is dropped, and the text built
            // so far is returned.
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("CleanerFabricAdvance: {0}, ", CleanerFabricAdvance);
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
