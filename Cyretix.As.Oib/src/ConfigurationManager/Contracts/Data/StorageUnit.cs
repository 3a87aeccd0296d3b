using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Representation of a storage unit
    /// </summary>
    [DataContract(Name = "StorageUnit", Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class StorageUnit : Isa95Base
    {
        /// <summary>
        /// Constructor of StorageUnit
        /// </summary>
        public StorageUnit()
        {
            // This type adds no members of its own and differs from Isa95Base only in its
            // ObjectType.
            m_nObjectType = ObjectType.StorageUnit;
        }
    }
}
