using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Faults
{
    /// <summary>
    /// Used to report communication failures from the Display Service.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class DisplayServiceFault : IOIBFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceFault"/> class.
        /// </summary>
        public DisplayServiceFault()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceFault"/> class.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="strExtendedMessage">The extended message.</param>
        public DisplayServiceFault(int errorCode, String strExtendedMessage)
        {
            ErrorCode       = errorCode;
            ExtendedMessage = strExtendedMessage;
        }

        /// <summary>
        /// Gets or sets the error code for the fault.
        /// </summary>
        /// <value>
        /// The error code for the fault.
        /// </value>
        [DataMember]
        public int ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets the extended message providing details regarding the fault.
        /// </summary>
        /// <value>
        /// The extended message providing details regarding the fault.
        /// </value>
        [DataMember]
        public string ExtendedMessage { get; set; }

       
        /// <summary>
        /// Creates a human readable string from this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();

            // Swallowing any formatting error keeps ToString from throwing while a fault is being
            // logged; whatever was appended before the failure is still returned.
            try
            {
                // Every field is followed by ", ", so the output ends with a trailing separator.
                sb.AppendFormatSafe("ErrorCode: {0}, ", ErrorCode);
                sb.AppendFormatSafe("ExtendedMessage: {0}, ", ExtendedMessage);
            }
            catch { }

            return sb.ToString();
        }
    }
}
