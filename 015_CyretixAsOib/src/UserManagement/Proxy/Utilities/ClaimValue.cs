/*
 * Data contract pairing a claim name with an optional value; Claim must be present and is
 * serialized first.
 */
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.UserManagement.Proxy.Utilities
{
    [DataContract]
    public class ClaimValue
    {
        [DataMember(IsRequired = true, Order = 1)]
        public string Claim { get; set; }

        [DataMember(IsRequired = false, Order = 2)]
        public string Value { get; set; }
    }
}
