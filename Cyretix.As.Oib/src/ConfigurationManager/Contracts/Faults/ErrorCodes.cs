using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Faults
{
    /// <summary>
    /// Serialized in the data namespace, so added codes must keep their existing values.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData, Name = "ErrorCodes")]
    public enum ErrorCodes
    {
        /// <summary>
        /// Zero is what an unassigned field of this type holds.
        /// </summary>
        [EnumMember]
        Default = 0,

        /// <summary>
        /// An configuration object with the given name exists.
        /// </summary>
        [EnumMember]
        NonUniqueName = 1,
    }
}
