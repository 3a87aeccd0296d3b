using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a processing area of the printer
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ProcessingArea
    {
        /// <summary>
        /// Represents the position of the printer processing area
        /// </summary>
        [DataMember]
        public int ProcessingAreaPosition
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the active recipe of the printer processing area
        /// </summary>
        [DataMember]
        public ActiveRecipe ActiveRecipe
        {
            get;
            set;
        }
        /// <summary>
        /// overridden ToString() method
        /// </summary>
        /// <returns>The Formatted string</returns>
        public override string ToString()
        {
            // Builds the log text for the area. Any exception is swallowed.
            System.Text.StringBuilder results = new System.Text.StringBuilder();
            try
            {
                // ProcessingAreaPosition is an int, so an unset value is logged as 0.
                results.AppendFormatSafe("ProcessingAreaPosition: '{0}', ", this.ProcessingAreaPosition);
                // A null ActiveRecipe is passed to the formatter unchecked.
                results.AppendFormatSafe(", ActiveRecipe: '{0}', ", this.ActiveRecipe);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
