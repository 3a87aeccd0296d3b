/*
 * Serializable set of printer capabilities tied to one machine locator and one setup path.
 * ToString writes the machine, the path and the capability list, the list through Log().
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class PrinterCapabilitiesData
    {
        [DataMember]
        public MachineLocator Machine { get; set; }
        [DataMember]
        public string SetupPath { get; set; } // Setup Path

        /// <summary>
        /// No initializer, so the list is null until a caller assigns it or the payload supplies
        /// it.
        /// </summary>
        [DataMember]
        public List<PrinterCapability> PrinterCapabilities { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Machine: '{0}', ", Machine);
                // The leading comma continues the text after the previous field.
                sb.AppendFormatSafe(", SetupPath: '{0}', ", SetupPath);
                sb.AppendFormatSafe(", PrinterCapabilities: '{0}', ", PrinterCapabilities.Log());
            }
            catch (System.Exception ex)
            {

            }
            return sb.ToString();
        }
        #endregion
    }
}
