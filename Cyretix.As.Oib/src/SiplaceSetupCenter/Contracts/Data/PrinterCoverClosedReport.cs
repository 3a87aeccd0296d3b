/*
 * Carries the locator of a printer and its setup path as a data contract message, and formats both
 * into one log line, machine first, then setup path.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;


namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterCoverClosedReport
    {
        /// <summary>
        /// Changed printer locator status
        /// </summary>
        [DataMember]
        public MachineLocator Machine
        {
            get;
            set;
        }
        /// <summary>
        /// Represents printer Setuppath
        /// </summary>
        [DataMember]
        public string SetupPath
        {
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
                results.AppendFormatSafe("Machine: '{0}', ", this.Machine);
                // The first piece already ends in a comma and this one starts with one, so the
                // text reads like "Machine: 'M', , SetupPath: 'S', "; code that parses these lines
                // must allow for the doubled separator.
                results.AppendFormatSafe(", SetupPath: '{0}', ", this.SetupPath);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
