using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Class ExternalReferences.
    /// </summary>
    [DataContract(Name = "ExternalReferences", Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    [KnownType(typeof(Site))]
    [KnownType(typeof(Area))]
    [KnownType(typeof(ProductionLine))]
    [KnownType(typeof(WorkCell))]
    [KnownType(typeof(StorageUnit))]
    [KnownType(typeof(StorageZone))]
    [KnownType(typeof(Enterprise))]
    public class ExternalReferences : PersistBase
    {
        /// <summary>
        /// Dictionary referenced objects where key - source objects and value - destination objects.
        /// </summary>
        [DataMember(Name = "ReferencedObjects")]
        protected Dictionary<Isa95Base, Isa95Base> m_ReferencedObjects = new Dictionary<Isa95Base, Isa95Base>();

        /// <summary>
        /// Referenced objects.
        /// </summary>
        public Dictionary<Isa95Base, Isa95Base> ReferencedObjects
        {
            get { return m_ReferencedObjects; }
            set { m_ReferencedObjects = value; }
        }

        /// <summary>
        /// Provides a string representation of this object.
        /// </summary>
        /// <returns>string instance</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                // Only a log form of the dictionary is appended here.
                sb.AppendFormatSafe("ReferencedObjects: '{0}'", ReferencedObjects.Log());
            }
            catch
            {
                // Building of log info should never cause any harm.
            }

            return sb.ToString();
        }
    }
}
