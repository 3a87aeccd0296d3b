using System.Runtime.Serialization;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;

namespace Cyretix.As.Oib.DisplayService.Contracts.Faults
{
    /// <summary>
    /// Enumeration for defining an error.
    /// </summary>
    [DataContract(
        Name = "ErrorCodes",
        Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public enum ErrorCodes
    {
        /// <summary>
        /// default error code
        /// </summary>
        [EnumMember]
        Default = 0,

        /// <summary>
        /// error code for non-unique client registration name
        /// </summary>
        [EnumMember]
        NonUniqueName = 1
    };
}
