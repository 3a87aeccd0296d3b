using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults
{
    /// <summary>
    /// Exception which is thrown on error of SIPLACE Pro Line Control.
    /// </summary>
    [DataContract(Namespace = "http://www.oib.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class SiplaceProLineControlFault : IOIBFault
    {
        /// <summary>
        /// SIPLACE Pro error code
        /// </summary>
        [DataMember]
        public int ErrorCode
        {
            get;
            set;
        }

        /// <summary>
        /// Error enumeration of type
        /// </summary>
        [DataMember]
        public LineControlErrorEnum ErrorEnum
        {
            // A plain cast, so codes with no matching enum member still round-trip as their
            // number.
            get { return (LineControlErrorEnum)this.ErrorCode; }
            set { this.ErrorCode = (int)value; }
        }

        /// <summary>
        /// String containing extended error message.
        /// </summary>
        [DataMember]
        public string ExtendedMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Property containing list of messages
        /// </summary>
        [DataMember(Order = 1)]
        public List<DownloadMessage> Messages
        {
            get;
            set;
        }

        /// <summary>
        /// Messages stays null unless the three-argument constructor or the setter fills it.
        /// </summary>
        public SiplaceProLineControlFault() : base()
        {
        }

        /// <summary>
        /// Contructor - Initialize all members with respective values
        /// </summary>
        public SiplaceProLineControlFault(int errorCode, string strExtendedMessage)
        {
            this.ErrorCode = errorCode;
            this.ExtendedMessage = strExtendedMessage;
        }

        /// <summary>
        /// Contructor - Initialize all members with respective values
        /// </summary>
        public SiplaceProLineControlFault(int errorCode, string strExtendedMessage, List<DownloadMessage> messages)
        {
            this.ErrorCode = errorCode;
            this.ExtendedMessage = strExtendedMessage;
            this.Messages = messages;
        }
    }
}
