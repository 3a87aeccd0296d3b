/*
 * Monitoring event carrying one PickupError. ConvertTimesToUTC runs the base-class conversion
 * first, then the error's own conversion, which is skipped when PickupError is null.
 */
using System;
using System.Runtime.Serialization;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring
{
    [Serializable]
    [DataContract(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class PickupErrorEventData : MonitoringData
    {
        [DataMember]
        public PickupError PickupError;

        public void ConvertTimesToUTC()
        {
            ConvertTimesToUTCBase();
            PickupError?.ConvertTimesToUTC();
        }
    }
}
