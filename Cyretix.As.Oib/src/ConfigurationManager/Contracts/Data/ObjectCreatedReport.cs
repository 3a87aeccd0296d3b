using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Class ObjectCreatedReport. Object Report.
    /// </summary>
    [DataContract(Name = "ObjectCreatedReport", Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class ObjectCreatedReport
    {
        /// <summary>
        /// ISA95 Object ID.
        /// </summary>
        [DataMember(Name = "ID", IsRequired = true)]
        public int m_nID;

        /// <summary>
        /// ISA95 Object Name.
        /// </summary>
        [DataMember(Name = "Name", IsRequired = true)]
        public string m_strName = string.Empty;

        /// <summary>
        /// ISA95 Object Path.
        /// </summary>
        [DataMember(Name = "Path", IsRequired = true)]
        public string m_strPath = string.Empty;

        /// <summary>
        /// ISA95 Object Type.
        /// </summary>
        [DataMember(Name = "ObjectType", IsRequired = true)]
        public ObjectType m_nObjectType;

        /// <summary>
        /// Provides a string representation of this object
        /// </summary>
        /// <returns>string instance</returns>
        public override string ToString()
        {
            // Exceptions during formatting are swallowed, and the text built so far is returned.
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
                // Building of log info should never cause any harm
            }

            return sb.ToString();
        }
    }
}
