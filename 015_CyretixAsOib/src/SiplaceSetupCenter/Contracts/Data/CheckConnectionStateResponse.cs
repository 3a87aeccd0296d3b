using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// The response object which contains information 
    /// about the state of a setup center adapter
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class CheckConnectionStateResponse
    {
        /// <summary>
        /// The flag determining if the adapter to setup center sc is connected
        /// </summary>
        [DataMember(Name = "IsConnectedToSC")]
        public bool? IsAdapterConnectedToSC
        {
            get; set;
        }

        /// <summary>
        /// The date time of the last change detection
        /// </summary>
        [DataMember(Name = "AdapterToSCStateChangeDetected")]
        public DateTime AdapterToSCStateChangeDetected
        {
            get; set;
        }

        /// <summary>
        /// The flag determining if the adapter to setup center core is connected
        /// </summary>
        [DataMember(Name = "IsAdapterConnectedToCore")]
        public bool? IsAdapterConnectedToCore
        {
            get; set;
        }

        /// <summary>
        /// The date time of the last change detection
        /// </summary>
        [DataMember(Name = "AdapterToCoreStateChangeDetected")]
        public DateTime AdapterToCoreStateChangeDetected
        {
            get; set;
        }

        /// <summary>
        /// The SetupCenter adapter processId.
        /// </summary>
        [DataMember(Order = 1)]
        public int SetupCenterAdapterProcessId
        {
            get; set;
        }

        /// <summary>
        /// Techman representation of object.
        /// </summary>
        /// <returns>Techman print output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("IsAdapterConnectedToSC: '{0}', ", this.IsAdapterConnectedToSC);
                sb.AppendFormatSafe(" AdapterToSCStateChangeDetected: '{0}', ", this.AdapterToSCStateChangeDetected);
                sb.AppendFormatSafe(" IsAdapterConnectedToCore: '{0}', ", this.IsAdapterConnectedToCore);
                sb.AppendFormatSafe(" SetupCenterAdapterProcessId: '{0}', ", this.SetupCenterAdapterProcessId);
                sb.AppendFormatSafe(" AdapterToCoreStateChangeDetected: '{0}', ", this.AdapterToCoreStateChangeDetected);
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
