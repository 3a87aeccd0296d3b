using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Common.Contracts.Data.Types;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    /// <summary>
    /// Session details the server hands to an adapter. Only members marked DataMember cross the
    /// wire; the two Version properties are computed locally from the strings that do.
    /// </summary>
    [DataContract(Name = "Session", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class Session
    {
        /// <summary>
        /// The illegal characters set from Windows registry, valid for whole server system
        /// </summary>
        [DataMember]
        public Hashtable SystemIllegalChars { get; set; }

        /// <summary>
        /// The server name based on configuration key.
        /// </summary>
        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public bool EnableNotifications { get; set; }

        /// <summary>
        /// Return the AdapterVersion based on server's build number, designed for adapter developer.
        /// </summary>
        public System.Version AdapterVersion
        {
            get
            {
                System.Version retVal = new System.Version();

                try
                {
                    if (!string.IsNullOrEmpty(OibVersion))
                    {
                        // Version requires two to four numeric parts. Any other text left after
                        // the replace throws here, and the catch below falls back to 0.0.
                        retVal = new System.Version(OibVersion.Replace("OIB_V", ""));                        
                    }
                }
                catch {; }

                return retVal;
            }
        }

        /// <summary>
        /// Return the AdapterVersion based on server's build number, designed for SIPLACE Pro server developer.
        /// </summary>
        public System.Version AdapterDataContractsVersion
        {
            get
            {
                System.Version retVal = new System.Version(0, 0, 0, 0);
                try
                {
                    if (!string.IsNullOrEmpty(AdapterDataContractsVersionString))
                    {
                        retVal = new System.Version(AdapterDataContractsVersionString);
                    }
                }
                catch {; }
                return retVal;
            }
        }

        [DataMember]
        public int NextUniqueNumber { get; set; }

        [DataMember]
        public int NextUniqueLRUNumber { get; set; }

        [DataMember]
        public int NextUniqueMCNumber { get; set; }

        [DataMember]
        public string ProductVersion { get; set; }

        [DataMember]
        public string ModelVersion { get; set; }

        [DataMember]
        public string XmlVersion { get; set; }

        [DataMember]
        public string SPIVersion { get; set; }

        [DataMember]
        public string OibVersion { get; set; }

        /// <summary>
        /// Members without an Order are serialized first, in alphabetical order, and then these
        /// ordered members follow. Changing an Order value changes the element sequence that peers
        /// expect.
        /// </summary>
        [DataMember(Order = 2)]
        public string SessionId { get; set; }

        [DataMember(Order = 3)]
        public string AdapterDataContractsVersionString { get; set; }

        [DataMember(Order = 4)]
        public int WorkerProcessId { get; set; }

        [DataMember(Order = 5)]
        public int FolderCount { get; set; }

        /// <summary>
        /// This shares Order 5 with FolderCount, and members of equal order are written
        /// alphabetically, so IdentityCount follows FolderCount.
        /// </summary>
        [DataMember(Order = 5)]
        public int IdentityCount { get; set; }


        /// <summary>
        /// Gets or sets the list of FolderTypes supported on the server
        /// </summary>
        /// <value>
        /// The list of FolderTypes.
        /// </value>
        /// <remarks>
        /// List is used because index of the enumerator is also valid for external
        /// </remarks>
        [DataMember(Order = 6)]
        public List<int> SupportedFolderTypes { get; set; }

        /// <summary>
        /// Gets or sets the info of any object with the maximal OID.
        /// </summary>
        /// <value>
        /// The OID info of any object on the server with the maximal OID.
        /// </value>
        [DataMember(Order = 26)]
        public OIDInfo MaxOIDInfo { get; set; }

        /// <summary>
        /// Builds log text only. Any exception stops the output at the field that failed and
        /// returns what was built so far, so logging never throws.
        /// </summary>
        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();

            try
            {
                retVal.AppendFormatSafe("WorkerProcessId: {0}, ", WorkerProcessId);
                retVal.AppendFormatSafe("SessionId: {0}, ", SessionId);
                retVal.AppendFormatSafe("FolderCount: {0}, ", FolderCount);
                retVal.AppendFormatSafe("IdentityCount: {0}, ", IdentityCount);
                retVal.AppendFormatSafe("OibVersion: {0}, ", OibVersion);
                retVal.AppendFormatSafe("SPIVersion: {0}, ", SPIVersion);
                retVal.AppendFormatSafe("ModelVersion: {0}, ", ModelVersion);
                retVal.AppendFormatSafe("XmlVersion: {0}, ", XmlVersion);
                retVal.AppendFormatSafe("ProductVersion: {0}, ", ProductVersion);
                retVal.AppendFormatSafe("ServerName: {0}, ", ServerName);
                retVal.AppendFormatSafe("EnableNotifications: {0}, ", EnableNotifications);
                retVal.AppendFormatSafe("AdapterDataContractsVersionString: {0}, ", AdapterDataContractsVersionString);
                retVal.AppendFormatSafe("NextUniqueNumber: {0}, ", NextUniqueNumber);
                retVal.AppendFormatSafe("NextUniqueLRUNumber: {0}, ", NextUniqueLRUNumber);
                retVal.AppendFormatSafe("NextUniqueMCNumber: {0}, ", NextUniqueMCNumber);
                retVal.AppendFormatSafe("MaxOIDInfo: {0}, ", MaxOIDInfo);
                retVal.AppendFormatSafe("SupportedFolderTypes: {0}, ", SupportedFolderTypes.Log());
                retVal.AppendFormatSafe("ServerSystemIllegalCharsName: {0}, ", SystemIllegalChars.Log());
            }
            catch {; }

            return retVal.ToString();
        }
    }
}
