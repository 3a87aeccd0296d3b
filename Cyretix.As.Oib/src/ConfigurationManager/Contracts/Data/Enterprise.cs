using System.Diagnostics;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Class Enterprise.
    /// </summary>
    [DataContract(Name = "Enterprise", Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class Enterprise : Isa95Base
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Enterprise"/> class.
        /// </summary>
        public Enterprise()
        {
            // Fixes the object type for every Enterprise, including one the serializer creates.
            this.m_nObjectType = ObjectType.Enterprise;
        }

        /// <summary>
        /// Provides a string representation of this object
        /// </summary>
        /// <returns>string instance</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                // Only the number of sites is logged, not their contents.
                sb.AppendFormatSafe("#Sites: '{0}'", Sites.LogCount());
            }
            catch
            {
                // Building of log info should never cause any harm
            }

            return sb.ToString();
        }

        /// <summary>
        /// Site list.
        /// </summary>
        [DataMember(Name = "Sites", IsRequired = true)]
        private ListCollection<Site> m_Sites = new ListCollection<Site>();

        /// <summary>
        /// Gets and sets the site list.
        /// </summary>
        public ListCollection<Site> Sites
        {
            [DebuggerStepThrough]
            get { return m_Sites; }
            [DebuggerStepThrough]
            set { m_Sites = value; }
        }
    }
}
