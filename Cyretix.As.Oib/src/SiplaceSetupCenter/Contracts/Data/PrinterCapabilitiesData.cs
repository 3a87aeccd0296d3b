/*
 * Groups a machine, a setup path and a list of printer capability entries, and formats all three
 * into one log line.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Machine, SetupPath and PrinterCapabilities carry DataMember and are serialized.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterCapabilitiesData
    {
        [DataMember()]
        public MachineLocator Machine { get; set; }

        [DataMember()]
        public string SetupPath { get; set; }

        /// <summary>
        /// No initializer, so the list is null unless assigned or present in the received message.
        /// </summary>
        [DataMember()]
        public List<PrinterCapability> PrinterCapabilities { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("Machine: '{0}', ", this.Machine);
                // Each segment after the first begins with a comma, so neighbouring segments are
                // joined by ", , ".
                buffer.AppendFormatSafe(", SetupPath: '{0}', ", this.SetupPath);
                buffer.AppendFormatSafe(", PrinterCapabilities: '{0}', ", this.PrinterCapabilities.Log());
            }
            catch { }
            return buffer.ToString();
        }  
    }
}
