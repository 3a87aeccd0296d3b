using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Contracts.Faults;

namespace Cyretix.As.Oib.ServiceLocator.Contracts.Faults
{
    /// <description>
    /// 	<para>Defines a data structure that describes an error condition.</para>
    /// 	<para>The exceptions information that is stored in this class includes:</para>
    /// 	<para>- Error code</para>
    /// 	<para>- Extended message</para>
    /// </description>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/ServiceLocator/Contracts/Data")]
    public class ServiceLocatorFault : IOIBFault
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ServiceLocatorFault()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="errorCode">Specifies the value of the error code (a unique ID identifying the error).</param>
        /// <param name="strExtendedMessage">Specifies the value of the extended error message.</param>
        public ServiceLocatorFault(int errorCode, string strExtendedMessage)
        {
            // Both values are stored as given, with no checks, so a null or empty message is kept
            // and serialized as such.
            ErrorCode = errorCode;
            // The wire element names come from the property names, so renaming either property
            // breaks peers that deserialize this fault.
            ExtendedMessage = strExtendedMessage;
        }

        /// <summary>
        /// Gets or sets the error code
        /// </summary>
        [DataMember]
        public int ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets the extended message
        /// </summary>
        [DataMember]
        public string ExtendedMessage { get; set; }

    }
}
