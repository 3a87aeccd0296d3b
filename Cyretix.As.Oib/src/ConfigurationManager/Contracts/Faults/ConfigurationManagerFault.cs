using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Faults
{
	/// <summary>
	/// Class ConfigurationManagerFault. Class used for the IConfigurationManagerService operation fault message.
    ///     Implements IOIBFault.
	/// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class ConfigurationManagerFault : IOIBFault
    {
        #region Construction / Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationManagerFault"/> class.
        /// </summary>
        /// <remarks>Default constructor for lazy instantiation by the <see cref="DataContractSerializer"/>.</remarks>
        public ConfigurationManagerFault()
        {
            // Default constructor for lazy instantiation by the DataContractSerializer.
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationManagerFault"/> class.
        /// </summary>
        /// <param name="errorCode">Error Code.</param>
        /// <param name="strExtendedMessage">Extended message.</param>
        public ConfigurationManagerFault(int errorCode, string strExtendedMessage)
        {
            // This constructor stores both values as given and checks neither of them.
            this.ErrorCode = errorCode;
            this.ExtendedMessage = strExtendedMessage;
        }

        #endregion Construction / Destruction

        #region Public Properties

        /// <summary>
        /// Gets and sets the error code of this fault object instance.
        /// </summary>
        [DataMember]
        public int ErrorCode {get; set;}

        /// <summary>
        /// Gets and sets the extended message of this fault object instance.
        /// </summary>
        [DataMember]
        public string ExtendedMessage {get; set;}

        #endregion Public Properties

        #region Public

        /// <summary>
        /// Provides a string representation of this object
        /// </summary>
        /// <returns>string instance</returns>
        public override string ToString()
        {
            // Exceptions are swallowed so that building a log line can never turn into a second
            // fault.
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("ErrorCode: {0}, ", ErrorCode);
                sb.AppendFormatSafe("ExtendedMessage: {0}, ", ExtendedMessage);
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
