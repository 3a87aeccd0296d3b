using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents the current state of the printer
    /// </summary>
    [Obsolete]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterDeviceState
    {
        /// <summary>
        /// Represents the current state of the printer
        /// </summary>
        [DataMember]
        public int DeviceState
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the current state of the printer cover
        /// </summary>
        [DataMember]
        public int CoverState
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the current emergency stop state of the printer
        /// </summary>
        [DataMember]
        public int EmergencyStopState
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the current power state of the printer
        /// </summary>
        [DataMember]
        public int PowerState
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the current activity of the printer
        /// </summary>
        [DataMember]
        public int DeviceActivity
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the printer error details
        /// </summary>
        [DataMember]
        public PrinterErrorDetails PrinterErrorDetails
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
            // Each field is appended in turn. If one append throws, the fields already appended
            // stay in the output and the rest are dropped.
            StringBuilder results = new StringBuilder();
            try
            {
                // The state values are logged as raw integers, so log readers see the numbers and
                // not names.
                results.AppendFormatSafe("DeviceState: '{0}', ", DeviceState);
                results.AppendFormatSafe(" CoverState: '{0}', ", CoverState);
                results.AppendFormatSafe(" EmergencyStopState: '{0}', ", EmergencyStopState);
                results.AppendFormatSafe(" PowerState: '{0}', ", PowerState);
                results.AppendFormatSafe(" DeviceActivity: '{0}', ", DeviceActivity);
                // The nested error details are formatted through their own ToString, which also
                // swallows its exceptions.
                results.AppendFormatSafe(" PrinterErrorDetails: '{0}', ", this.PrinterErrorDetails);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
