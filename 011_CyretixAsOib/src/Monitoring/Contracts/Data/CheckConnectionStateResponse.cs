/*
 * Data-contract reply reporting whether the adapter is connected to Mon and to Core, each flag
 * paired with the time its state change was detected. A null flag serializes as nil.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Contracts.Data
{
    [DataContract(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class CheckConnectionStateResponse
    {
        [DataMember]
        public bool? IsAdapterConnectedToMon { get; set; }
        [DataMember]
        public DateTime AdapterToMonStateChangeDetected { get; set; }

        [DataMember]
        public bool? IsAdapterConnectedToCore { get; set; }
        [DataMember]
        public DateTime AdapterToCoreStateChangeDetected { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // ToString builds one line holding all four values. An exception thrown while
            // formatting is caught, so the caller gets whatever text was appended before it.
            try
            {
                sb.AppendFormatSafe("IsAdapterConnectedToMon: '{0}', ", IsAdapterConnectedToMon);
                sb.AppendFormatSafe(" AdapterToMonStateChangeDetected: '{0}', ", AdapterToMonStateChangeDetected);
                sb.AppendFormatSafe(" IsAdapterConnectedToCore: '{0}', ", IsAdapterConnectedToCore);
                sb.AppendFormatSafe(" AdapterToCoreStateChangeDetected: '{0}', ", AdapterToCoreStateChangeDetected);
            }
            catch { }

            return sb.ToString();
        }
    }
}
