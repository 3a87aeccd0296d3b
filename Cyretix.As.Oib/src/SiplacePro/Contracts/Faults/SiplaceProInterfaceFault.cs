/*
 * Fault payload for the SiplacePro interface, declared in the data namespace from Constants.
 * ErrorType is a typed view of ErrorCode over one shared int, so setting either one changes the
 * other. Both members are serialized.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Utilities;

using Constants = Cyretix.As.Oib.SiplacePro.Contracts.Constants;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Faults
{
    [DataContract(Namespace = Constants.NamespaceUriData)]
    public class SiplaceProInterfaceFault : IOIBFault
    {
        public SiplaceProInterfaceFault()
        {
        }

        public SiplaceProInterfaceFault(int errorCode, string strExtendedMessage)
        {
            ErrorCode = errorCode;
            ExtendedMessage = strExtendedMessage;
        }

        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string ExtendedMessage { get; set; }

        /// <summary>
        /// Order 3 places this member after ErrorCode in the payload, so on deserialization its
        /// value is assigned last and wins.
        /// </summary>
        [DataMember(Order = 3)]
        public SiplaceProInterfaceError ErrorType
        {
            get
            {
                // An int with no matching SiplaceProInterfaceError member still casts without
                // error and prints as its number.
                return (SiplaceProInterfaceError) ErrorCode;
            }
            set
            {
                ErrorCode = (int) value;
            }
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Formats ErrorType rather than the raw int, so defined codes are logged by their
                // member name.
                sb.AppendFormatSafe("ErrorCode: {0}, ", ErrorType);
                sb.AppendFormatSafe("ExtendedMessage: {0}, ", ExtendedMessage);
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
