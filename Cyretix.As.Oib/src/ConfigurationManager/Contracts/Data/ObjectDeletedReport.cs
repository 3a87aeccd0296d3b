using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Content of an event report generated if an object was deleted from a factory configuration
    /// </summary>
    [DataContract(Name = "ObjectDeletedReport", Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class ObjectDeletedReport
    {
        /// <summary>
        /// The ID of the ISA95 object that was deleted
        /// </summary>
        [DataMember(Name = "ID", IsRequired = true)]
        public int m_nID;

        /// <summary>
        /// The name of the ISA95 object that was deleted
        /// </summary>
        [DataMember(Name = "Name", IsRequired = true)]
        public string m_strName = string.Empty;

        /// <summary>
        /// The path in the ISA95 hierarchy from the root object to the direct parent of the object that was deleted.
        /// So if you e.g. want to create an event message with the absolute ISA95 path you can concatenate the Path and
        /// Name with a slash like this m_strPath + '/' + m_strName.
        /// </summary>
        [DataMember(Name = "Path", IsRequired = true)]
        public string m_strPath = string.Empty;

        /// <summary>
        /// The kind of object that was deleted (enterprise, workcell...)
        /// </summary>
        [DataMember(Name = "ObjectType", IsRequired = true)]
        public ObjectType m_nObjectType;

        /// <summary>
        /// A human readable output of the ObjectDeletedReport
        /// </summary>
        /// <returns>A string containing the ObjectDeletedReport object as human readable output</returns>
        public override string ToString()
        {
            // Only int, string and enum fields are formatted here, so the catch exists only for
            // AppendFormatSafe itself.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ID: {0}, ", m_nID);
                sb.AppendFormatSafe("Name: {0}, ", m_strName);
                sb.AppendFormatSafe("Path: {0}, ", m_strPath);
                sb.AppendFormatSafe("ObjectType: {0}, ", m_nObjectType);
            }
            catch
            {
                // Ignore this exception by intention since this function is intended to never throw an exception.
            }

            return sb.ToString();
        }
    }
}
