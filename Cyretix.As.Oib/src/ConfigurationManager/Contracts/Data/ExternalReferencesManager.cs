using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Manages all the ExternalReferences of a client
    /// </summary>
    [DataContract(Name = "ExternalReferencesManager", Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class ExternalReferencesManager : PersistBase
    {
        #region Members

        /// <summary>
        /// This member is not marked required, so a message without it deserializes with the
        /// dictionary left null.
        /// </summary>
        [DataMember(Name = "ReferencesOfClient")]
        protected internal Dictionary<string, ExternalReferences> m_ReferencesOfClient = new Dictionary<string, ExternalReferences>();
        #endregion Members

        #region Properties

        /// <summary>
        /// Gets or sets the collection of ExternalReferences
        /// </summary>
        public Dictionary<string, ExternalReferences> ReferencesOfClient
        {
            get
            {
                return m_ReferencesOfClient;
            }
            set
            {
                m_ReferencesOfClient = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// Provides a human readable output of the ExternalReferencesManager.
        /// </summary>
        /// <returns>A string containing the ExternalReferencesManager as human readable output</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                // This logs the dictionary contents through Log(), not just a count, so the log
                // line grows with the number of clients.
                sb.AppendFormatSafe("ReferencesOfClient: '{0}'", ReferencesOfClient.Log());
            }
            catch
            {
                // Ignore this exception by intention since this function is intended to never throw an exception.
            }

            return sb.ToString();
        }
    }
}
