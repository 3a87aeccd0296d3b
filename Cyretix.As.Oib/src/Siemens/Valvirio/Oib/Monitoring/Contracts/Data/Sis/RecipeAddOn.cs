using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
{
    /// <summary>
    /// Recipe additional Information
    /// Infos added to Recipes which are not part of ISA-95
    /// </summary>
    [DataContract(Name = "RecipeAddOn", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [Serializable]
    public class RecipeAddOn
    {
        /// <summary>
        /// BuildTime.
        /// </summary>
        [DataMember(Order = 0)]
        public Int32 BuildTime;

        /// <summary>
        /// ParallelProcessingFactor.
        /// </summary>
        [DataMember(Order = 0)]
        public Int32 ParallelProcessingFactor;

        /// <summary>
        /// PlacementMode.
        ///
        /// PlacementModeInt should be used in new clients.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use PlacementModeInt instead")]
        public ProcessingModeType PlacementMode;

        /// <summary>
        /// ProcessingArea.
        /// </summary>
        [DataMember(Order = 0)]
        public Byte ProcessingArea;

        /// <summary>
        /// StationTactTime.
        /// </summary>
        [DataMember(Order = 0)]
        public Int32 StationTactTime;

        /// <summary>
        /// SteppingActive.
        /// </summary>
        [DataMember(Order = 1)]
        public Boolean SteppingActive;

        /// <summary>
        /// PlacementModeInt.
        /// </summary>
        [DataMember(Order = 2)]
        public int PlacementModeInt
        {
            get;
            set;
        }

        /// <summary>
        /// Fills new properties using their old counterparts.
        /// For backwards compatibility, mainly related to using this Monitoring Data structure with old MonSer versions.
        /// </summary>
        public void FillNewPropertiesForOldMonService()
        {
            // Reserved3 is remapped before the copy below, so PlacementModeInt receives
            // Alternating and never Reserved3.
            if (PlacementMode == ProcessingModeType.Reserved3)
            {
                // Bad old monitoring service sent Reserved3 for blank recipes
                PlacementMode = ProcessingModeType.Alternating;
            }

            // Zero means unset on both sides. An explicit PlacementModeInt is never overwritten,
            // and a PlacementMode of 0 leaves PlacementModeInt at 0.
            if (PlacementModeInt == 0 && PlacementMode != 0)
            {
                // The enum is copied by its numeric value, so the int members hold the same
                // numbers as the old enum members.
                PlacementModeInt = (int) PlacementMode;
            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object. </returns>
        public override string ToString()
        {
            var result = new StringBuilder();

            // Logging must never throw, so errors are swallowed and a partial text is returned.
            try
            {
                result.AppendFormatSafeLine("[RecipeAddOn]:");
                result.AppendFormatSafeLine("ProcessingArea: {0}", ProcessingArea);
                result.AppendFormatSafeLine("PlacementModeInt: {0}", PlacementModeInt);
                result.AppendFormatSafeLine("BuildTime: {0}", BuildTime);
                result.AppendFormatSafeLine("StationTactTime: {0}", StationTactTime);
                result.AppendFormatSafeLine("ParallelProcessingFactor: {0}", ParallelProcessingFactor);
                result.AppendFormatSafeLine("SteppingActive: {0}", SteppingActive);
            }
            catch
            {
            }
            return result.ToString();
        }
    }
}
