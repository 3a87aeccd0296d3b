/*
 * A claim name and value pair that DataContractSerializer can write and read.
 */
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    [DataContract(Namespace = "http://oib.contracts.example")]
    public class ClaimValue
    {
        [DataMember]
        public string Claim { get; set; }
        [DataMember]
        public string Value { get; set; }
    }
}
