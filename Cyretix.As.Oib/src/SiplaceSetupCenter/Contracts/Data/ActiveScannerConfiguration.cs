/*
 * Describes the scanner configuration in use as a data contract: a scanner type string, a serial
 * port name, and an integer port number and timeout. Either create it empty and set the
 * properties, or fill all four values at once through the second constructor.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContract(Name="ActiveScannerConfiguration", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ActiveScannerConfiguration
    {
        public ActiveScannerConfiguration()
        {
        }

        public ActiveScannerConfiguration(string scannerType, string serialPortName, int portNumber, int timeout)
        {
            this.ScannerType = scannerType;
            this.SerialPortName = serialPortName;
            this.PortNumber = portNumber;
            this.Timeout = timeout;
        }

        /// <summary>
        /// Uses plain concatenation, so a null string prints as nothing between the quotes. For
        /// example, ScannerType null, SerialPortName "COM1", PortNumber 2 and Timeout 500 give
        /// ScannerType='', SerialPortName='COM1', PortNumber='2', Timeout='500'.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.Append("ScannerType='" + this.ScannerType + "', ");
                builder.Append("SerialPortName='" + this.SerialPortName + "', ");
                builder.Append(string.Format("{0}='{1}', ", "PortNumber", this.PortNumber));
                builder.Append(string.Format("{0}='{1}'", "Timeout", this.Timeout));
            }
            catch
            {
            }
            return builder.ToString();
        }

        /// <summary>
        /// IsRequired=true makes deserialization fail when the ScannerType element is absent. The
        /// other three members may be missing and then keep their default values.
        /// </summary>
        [DataMember(Name="ScannerType", IsRequired=true)]
        public string ScannerType { get; set; }

        [DataMember(Name="SerialPortName", IsRequired=false)]
        public string SerialPortName { get; set; }

        [DataMember(Name="PortNumber", IsRequired=false)]
        public int PortNumber { get; set; }

        [DataMember(Name="Timeout", IsRequired=false)]
        public int Timeout { get; set; }
    }
}
