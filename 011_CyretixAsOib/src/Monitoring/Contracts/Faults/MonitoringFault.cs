/*
 * Carries a numeric error code and an extended message as a serializable fault contract that
 * implements IOIBFault.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Contracts.Faults;



namespace Cyretix.As.Oib.Monitoring.Contracts.Faults
{
    [DataContract(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Service")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32")]
    public class MonitoringFault : IOIBFault
    {
        /// <summary>
        /// The parameterless constructor leaves ErrorCode at 0 and ExtendedMessage null; the other
        /// constructor sets both from its arguments.
        /// </summary>
        public MonitoringFault() { }
        public MonitoringFault(int errorCode, string strExtendedMessage)
        {
            ErrorCode = errorCode;
            ExtendedMessage = strExtendedMessage;
        }


        [DataMember] public int ErrorCode { get; set; }

        [DataMember] public string ExtendedMessage { get; set; }
    }
}
