using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// This type is obsolete, and PrinterDeviceStateDataResult derives from it. Any change to its
    /// members also changes the derived contract.
    /// </summary>
    [Obsolete]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterDeviceStateData
    {
        /// <summary>
        /// Represents the machine id of the printer
        /// </summary>
        [DataMember]
        public string MachineId
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the path of the printer
        /// </summary>
        [DataMember]
        public string PrinterPath
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the ype of the printer
        /// </summary>
        [DataMember]
        public string PrinterType
        {
            get;
            set;
        }
        /// <summary>
        /// Represents machine setuppath
        /// </summary>
        [DataMember]
        public string SetupPath
        {
            get;
            set;
        }
        /// <summary>
        /// Represents machine line path
        /// </summary>
        [DataMember]
        public string LinePath
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the current state of the printer
        /// </summary>
        [DataMember]
        public PrinterDeviceState PrinterDeviceState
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
            // Fields are appended in declaration order. An exception part way through keeps only
            // the text built so far.
            StringBuilder results = new StringBuilder();
            try
            {
                results.AppendFormatSafe("MachineId: '{0}', ", this.MachineId);
                // Each label here starts with ", " and the previous entry already ends with ", ".
                // Changing either side changes the separators seen in existing log output.
                results.AppendFormatSafe(", PrinterPath: '{0}', ", this.PrinterPath);
                results.AppendFormatSafe(", PrinterType: '{0}', ", this.PrinterType);
                results.AppendFormatSafe(", SetupPath: '{0}', ", this.SetupPath);
                results.AppendFormatSafe(", LinePath: '{0}', ", this.LinePath);
                // The nested PrinterDeviceState is formatted through its own ToString.
                results.AppendFormatSafe(", PrinterDeviceState: '{0}', ", this.PrinterDeviceState);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
