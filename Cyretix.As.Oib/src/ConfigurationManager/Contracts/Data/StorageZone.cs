using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Representation of a storage zone
    /// </summary>
    [DataContract(Name = "StorageZone", Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class StorageZone : Isa95Base
    {
        /// <summary>
        /// The field has no DataMember attribute. It goes on the wire only through the StorageUnits
        /// property below, and its initializer does not run on deserialization.
        /// </summary>
        private ListCollection<StorageUnit> m_StorageUnits = new ListCollection<StorageUnit>();

        /// <summary>
        /// Constructor of StorageZone
        /// </summary>
        public StorageZone()
        {
            m_nObjectType = ObjectType.StorageZone;
        }

        /// <summary>
        /// Gets or sets the collection of SotrageUnits of StorageZone
        /// </summary>
        [DataMember(Name = "StorageUnits", IsRequired = true)]
        public ListCollection<StorageUnit> StorageUnits
        {
            get
            {
                return m_StorageUnits;
            }

            set
            {
                m_StorageUnits = value;
            }
        }

        /// <summary>
        /// Provides a human readable output of the StorageZone
        /// </summary>
        /// <returns>A string containing the StorageZone as human readable output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                // No separator comes first because base.ToString() already ends with ", ".
                sb.AppendFormatSafe("#StorageUnits: '{0}'", StorageUnits.LogCount());
            }
            catch
            {
                // Ignore this exception by intention since this function is intended to never throw an exception.
            }

            return sb.ToString();
        }
    }
}
