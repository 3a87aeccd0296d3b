/*
 * Carries SetupCenter error details across a service boundary and implements IOIBFault. It holds
 * an int error code, an extended message and a 64-bit SetupCenter-specific code. The two-argument
 * constructor sets only the code and the message, so SetupCenterErrorCode stays 0 unless it is
 * assigned afterwards.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults
{
    using Cyretix.As.Oib.Common.Contracts.Faults;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
    public class SiplaceSetupCenterFault : IOIBFault
    {
        public SiplaceSetupCenterFault()
        {
        }

        public SiplaceSetupCenterFault(int errorCode, string strExtendedMessage)
        {
            this.ErrorCode = errorCode;
            this.ExtendedMessage = strExtendedMessage;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("ErrorCode: '{0}', ", new object[] { this.ErrorCode });
                builder.AppendFormatSafe(", ExtendedMessage: '{0}', ", new object[] { this.ExtendedMessage });
                builder.AppendFormatSafe(", SetupCenterErrorCode: '{0}', ", new object[] { this.SetupCenterErrorCode });
            }
            catch
            {
            }
            return builder.ToString();
        }

        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string ExtendedMessage { get; set; }

        /// <summary>
        /// Order=1 places this member after ErrorCode and ExtendedMessage on the wire, because
        /// members without an Order are written first. Its long type can hold codes beyond the int
        /// range of ErrorCode.
        /// </summary>
        [DataMember(Order=1)]
        public long SetupCenterErrorCode { get; set; }
    }
}
