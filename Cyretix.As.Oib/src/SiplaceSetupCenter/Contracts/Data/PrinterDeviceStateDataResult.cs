/*
 * Extends the printer device state data with a numeric result and a list of messages, and builds
 * log text that nests the inherited fields before the two new ones.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [Obsolete]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterDeviceStateDataResult : PrinterDeviceStateData
    {
        /// <summary>
        /// Represents the result value
        /// </summary>
        [DataMember]
        public int ResultState
        {
            get;
            set;
        }
        /// <summary>
        /// Represnts the list of message information about the result value
        /// </summary>
        [DataMember]
        public List<string> Messages
        {
            // Has no initializer, so the list stays null unless a caller or the deserializer
            // assigns it.
            get;
            set;
        }
        /// <summary>
        /// overridden ToString method
        /// </summary>
        /// <returns>The Formatted string</returns>
        public override string ToString()
        {
            StringBuilder results = new StringBuilder();
            try
            {
                // Calls the base ToString first so the inherited fields lead the output, wrapped
                // in quotes under the label Base.
                results.AppendFormatSafe("Base: '{0}', ", base.ToString());
                results.AppendFormatSafe(" ResultState: '{0}', ", this.ResultState);
                results.AppendFormatSafe(" Messages: '{0}', ", this.Messages.Log());
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
