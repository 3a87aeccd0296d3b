using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    /// <summary>
    /// Session.
    /// </summary>
    [DataContract(Name = "Session", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class Session
    {
        /// <summary>
        /// Gets or sets the system illegal chars.
        /// </summary>
        /// <value>The system illegal chars.</value>
        [DataMember]
        public Hashtable SystemIllegalChars { get; set; }

        /// <summary>
        /// Gets or sets the name of the server.
        /// </summary>
        /// <value>The name of the server.</value>
        [DataMember]
        public string ServerName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether notifications are enabled.
        /// </summary>
        /// <value>Whether notifications are enabled.</value>
        [DataMember]
        public bool EnableNotifications { get; set; }


        /// <summary>
        /// Gets or sets the next unique number.
        /// </summary>
        /// <value>The next unique number.</value>
        [DataMember]
        public int NextUniqueNumber { get; set; }

        /// <summary>
        /// Gets or sets the next unique LRU number.
        /// </summary>
        /// <value>The next unique LRU number.</value>
        [DataMember]
        public int NextUniqueLRUNumber { get; set; }


        /// <summary>
        /// Gets or sets the next unique MC number.
        /// </summary>
        /// <value>The next unique MC number.</value>
        [DataMember]
        public int NextUniqueMCNumber { get; set; }

        /// <summary>
        /// Gets or sets the product version.
        /// </summary>
        /// <value>The product version.</value>
        [DataMember]
        public string ProductVersion { get; set; }

        /// <summary>
        /// Gets or sets the model version.
        /// </summary>
        /// <value>The model version.</value>
        [DataMember]
        public string ModelVersion { get; set; }

        /// <summary>
        /// Gets or sets the XML version.
        /// </summary>
        /// <value>The XML version.</value>
        [DataMember]
        public string XmlVersion { get; set; }

        /// <summary>
        /// Gets or sets the SPI version.
        /// </summary>
        /// <value>The SPI version.</value>
        [DataMember]
        public string SPIVersion { get; set; }

        /// <summary>
        /// Gets or sets the OIB version.
        /// </summary>
        /// <value>The OIB version.</value>
        [DataMember]
        public string OibVersion { get; set; }

        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        /// <value>The session id.</value>
        [DataMember(Order = 2)]
        public string SessionId { get; set; }

        /// <summary>
        /// Gets or sets the adapter data contracts version string.
        /// </summary>
        /// <value>The adapter data contracts version string.</value>
        [DataMember(Order = 3)]
        public string AdapterDataContractsVersionString { get; set; }

        /// <summary>
        /// Gets or sets the worker process id.
        /// </summary>
        /// <value>The process id.</value>
        [DataMember(Order = 4)]
        public Int32 WorkerProcessId { get; set; }

        /// <summary>
        /// Gets the adapter version.
        /// </summary>
        /// <value>The adapter version.</value>
        public Version AdapterVersion
        {
            get
            {
                // The parameterless Version reads as 0.0, so callers comparing against a real
                // version see an empty or unparsable OibVersion as older than any release.
                Version version = new Version();

                try
                {
                    if (!String.IsNullOrEmpty(OibVersion))
                    {
                        version = new Version(OibVersion.Replace("OIB_V", ""));
                    }
                }
                catch
                {

                }

                return version;
            }
        }

        /// <summary>
        /// Gets the adapter data contracts version.
        /// </summary>
        /// <value>The adapter data contracts version.</value>
        public Version AdapterDataContractsVersion
        {
            get
            {
                Version AdapterDataContractsVersion = new Version(0, 0, 0, 0);

                try
                {
                    if (!String.IsNullOrEmpty(AdapterDataContractsVersionString))
                    {
                        AdapterDataContractsVersion = new Version(AdapterDataContractsVersionString);
                    }
                }
                catch
                {

                }

                return AdapterDataContractsVersion;
            }
        }

        /// <summary>
        /// Gets or sets the folder count.
        /// </summary>
        /// <value>The folder count.</value>
        [DataMember(Order = 5)]
        public Int32 FolderCount { get; set; }

        /// <summary>
        /// Gets or sets the identity count.
        /// </summary>
        /// <value>The identity count.</value>
        [DataMember(Order = 5)]
        public Int32 IdentityCount { get; set; }

        /// <summary>
        /// Gets or sets the supported folder types (eg. boards, lineOnBoards,...).
        /// </summary>
        /// <value>The supported folder types.</value>
        [DataMember(Order = 6)]
        public List<Int32> SupportedFolderTypes { get; set; }

  
        /// <summary>
        /// Gets or sets the MaxOIDInfo.
        /// </summary>
        /// <value>The MaxOIDInfo.</value>
        [DataMember(Order = 26)]
        public OIDInfo MaxOIDInfo { get; set; }

        /// <summary>
        /// Gets or sets the order reload types.
        /// </summary>
        /// <value>
        /// The order reload types.
        /// </value>
        [DataMember(Order = 32)]
        public Dictionary<int, int> OrderReloadTypes { get; set; } = new Dictionary<int, int>();

        /// <summary>
        /// For logging.
        /// </summary>
        /// <returns>String for logging.</returns>
        public override string ToString()
        {
            // Every field goes through AppendFormatSafe inside one try, so a throw from a later
            // line leaves the text built so far and the method still returns it instead of failing
            // the logging caller.
            StringBuilder sb = new StringBuilder();

            try
            {
                // The order here differs from the declaration order, so log lines read
                // WorkerProcessId and SessionId first.
                sb.AppendFormatSafe("WorkerProcessId: {0}, ", WorkerProcessId);
                sb.AppendFormatSafe("SessionId: {0}, ", SessionId);
                sb.AppendFormatSafe("FolderCount: {0}, ", FolderCount);
                sb.AppendFormatSafe("IdentityCount: {0}, ", IdentityCount);
                sb.AppendFormatSafe("OibVersion: {0}, ", OibVersion);
                sb.AppendFormatSafe("SPIVersion: {0}, ", SPIVersion);
                sb.AppendFormatSafe("ModelVersion: {0}, ", ModelVersion);
                sb.AppendFormatSafe("XmlVersion: {0}, ", XmlVersion);
                sb.AppendFormatSafe("ProductVersion: {0}, ", ProductVersion);
                sb.AppendFormatSafe("ServerName: {0}, ", ServerName);
                sb.AppendFormatSafe("EnableNotifications: {0}, ", EnableNotifications);
                sb.AppendFormatSafe("AdapterDataContractsVersionString: {0}, ", AdapterDataContractsVersionString);
                sb.AppendFormatSafe("NextUniqueNumber: {0}, ", NextUniqueNumber);
                sb.AppendFormatSafe("NextUniqueLRUNumber: {0}, ", NextUniqueLRUNumber);
                sb.AppendFormatSafe("NextUniqueMCNumber: {0}, ", NextUniqueMCNumber);
                sb.AppendFormatSafe("MaxOIDInfo: {0}, ", MaxOIDInfo);
                // SupportedFolderTypes and SystemIllegalChars have no default value, so after a
                // deserialization that left either one null these calls may throw, and the catch
                // then drops every field after MaxOIDInfo.
                sb.AppendFormatSafe("SupportedFolderTypes: {0}, ", SupportedFolderTypes.Log(","));
                sb.AppendFormatSafe("ServerSystemIllegalCharsName: {0}, ", SystemIllegalChars.Log(","));
                // OrderReloadTypes starts as an empty dictionary, but a deserialized message can
                // still replace it with whatever the sender put in.
                sb.AppendFormatSafe("OrderReloadTypes: {0}, ", OrderReloadTypes.Log(","));
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
