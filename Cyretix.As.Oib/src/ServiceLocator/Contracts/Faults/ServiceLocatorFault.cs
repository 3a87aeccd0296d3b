/*
 * Fault payload for the service locator, implementing IOIBFault with a numeric error code and free
 * text. The parameterless constructor lets the serializer build the object; the other constructor
 * fills both members.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ServiceLocator.Contracts.Faults
{
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/ServiceLocator/Contracts/Data")]
    public class ServiceLocatorFault : IOIBFault
    {
        #region Public Methods

        public ServiceLocatorFault()
        {
            // Empty Constructor needed to deserialize object
        }

        public ServiceLocatorFault(int errorCode, string strExtendedMessage)
        {
            ErrorCode = errorCode;
            ExtendedMessage = strExtendedMessage;
        }

        #endregion

        #region DataMembers

        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string ExtendedMessage { get; set; }

        #endregion

        public override String ToString()
        {
            // Produces text like "ErrorCode: 3, ExtendedMessage: text, ". A formatting throw
            // leaves only the part built before it.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ErrorCode: {0}, ", ErrorCode);
                sb.AppendFormatSafe("ExtendedMessage: {0}, ", ExtendedMessage);
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
