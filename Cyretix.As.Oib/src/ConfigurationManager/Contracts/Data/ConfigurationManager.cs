using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// Class ConfigurationManager.
    /// </summary>
    [DataContract(Name = "ConfigurationManager", Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    [KnownType(typeof(Site))]
    [KnownType(typeof(Area))]
    [KnownType(typeof(ProductionLine))]
    [KnownType(typeof(WorkCell))]
    [KnownType(typeof(StorageUnit))]
    [KnownType(typeof(StorageZone))]
    public class ConfigurationManager :PersistBase
    {
        /// <summary>
        /// Gets and sets the enterprise.
        /// </summary>
        [DataMember(Name = "Enterprise", IsRequired = true)]
        private Enterprise m_enterprise = new Enterprise();

        /// <summary>
        /// Gets and sets the enterprise.
        /// </summary>
        public Enterprise Enterprise
        {
            get { return m_enterprise; }
            set { m_enterprise = value; }
        }

        /// <summary>
        /// External references manager.
        /// </summary>
        [DataMember(Name = "ExternalReferencesManager", Order = 1)]
        private ExternalReferencesManager _externalReferencesManager = new ExternalReferencesManager();

        /// <summary>
        /// External references manager.
        /// </summary>
        public ExternalReferencesManager ExternalReferencesManager
        {
            get { return _externalReferencesManager; }
            set { _externalReferencesManager = value; }
        }
        #region Public

        /// <summary>
        /// Provides a string representation of this object
        /// </summary>
        /// <returns>string instance</returns>
        public override string  ToString()
        {
            var sb = new StringBuilder();
              
            // A failure while formatting leaves the text built so far and never throws.
            try
            {
                sb.AppendFormatSafe("{0}", base.ToString());
                sb.AppendFormatSafe("Enterprise: '{0}'", Enterprise);
                sb.AppendFormatSafe("ExternalReferencesManager: '{0}'", ExternalReferencesManager);
            }
            catch
            {
                // Building of log info should never cause any harm
            }
            
            return sb.ToString();
        }
        #endregion Public
    }
}
