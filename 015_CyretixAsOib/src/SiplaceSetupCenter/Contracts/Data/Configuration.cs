using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Host configuration sent to peers. The required members are HostName and LineConfigurations,
    /// and the Order values from 1 to 4 append newer members after the older ones.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [DataContract(Name = "Configuration", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class Configuration
    {
        /// <summary>
        /// Gets or sets the configurations for the docking stations 
        /// </summary>        
        [DataMember(Name = "DockingStationConfiguration", IsRequired = false)]
        public DockingStationConfiguration DockingStationConfiguration
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the host name of the remote system
        /// </summary>
        [DataMember(Name = "HostName", IsRequired = true)]
        public string HostName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the configurations for the production lines
        /// </summary>
        [DataMember(Name = "LineConfigurations", IsRequired = true)]
        public List<LineConfiguration> LineConfigurations
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the configuration for the onlineverification station
        /// </summary>        
        [DataMember(Name = "OnlineVerificationConfiguration", IsRequired = false, Order = 1)]
        public OnlineVerificationConfiguration OnlineVerificationConfiguration
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the product version
        /// </summary>
        [DataMember(Name = "ProductVersion", IsRequired = false, Order = 1)]
        public string ProductVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the version of the SiplaceSetupCenterAdater
        /// </summary>        
        [DataMember(Order = 2)]
        public string AdapterVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [stock location service is active]
        /// </summary>        
        [DataMember(Order = 3)]
        public bool StockLocationServiceActive
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the host ip addresses
        /// </summary>
        [DataMember(Order = 4)]
        public List<string> HostIpAddresses
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the active scanner configurations
        /// </summary>        
        [DataMember(Order = 4)]
        public List<ActiveScannerConfiguration> ActiveScannerConfigurations
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("HostName: '{0}', ", this.HostName);
                sb.AppendFormatSafe(" ProductVersion: '{0}', ", this.ProductVersion);
                sb.AppendFormatSafe(" AdapterVersion: '{0}', ", this.AdapterVersion);
                // A null address list makes string.Join throw, and the catch then drops this entry
                // and everything after it, including the line configurations.
                sb.AppendFormatSafe(" HostIpAddresses: {0}, ", string.Join(", ", this.HostIpAddresses));
                sb.AppendFormatSafe(" ActiveScannerConfigurations: {0}, ", this.ActiveScannerConfigurations.Log());
                sb.AppendFormatSafe(" StockLocationServiceActive: '{0}', ", this.StockLocationServiceActive);
                // The nested configurations are formatted through their own ToString. A null one
                // shows as empty quotes.
                sb.AppendFormatSafe(" OnlineVerificationConfiguration: '{0}', ", this.OnlineVerificationConfiguration);
                sb.AppendFormatSafe(" DockingStationConfiguration: '{0}', ", this.DockingStationConfiguration);
                sb.AppendFormatSafe(" LineConfigurations: '{0}', ", this.LineConfigurations.Log());

            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
