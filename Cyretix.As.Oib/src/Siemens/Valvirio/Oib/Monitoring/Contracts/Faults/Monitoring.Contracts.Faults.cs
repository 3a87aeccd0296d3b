/*
 * Defines the error codes that monitoring service faults carry; the explicit Name and Namespace
 * fix the contract name, and Default at 0 is what an unset code serializes as.
 */
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Faults
{
    using System.Runtime.Serialization;

    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorCodes", Namespace="http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Service")]
    public enum ErrorCodes {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NonUniqueName = 1,
    }
}
