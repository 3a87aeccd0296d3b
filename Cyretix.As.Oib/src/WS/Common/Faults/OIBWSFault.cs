using System.Text;

using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Common.Faults
{
    /// <summary>
    /// OIB WS fault details
    /// </summary>    
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/WS/Common/Contracts/Data")]
	public class OIBWSFault : IOIBFault
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public OIBWSFault()
		{
		}

	    /// <summary>
        /// The error code
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="strExtendedMessage"></param>
        public OIBWSFault(int errorCode, string strExtendedMessage)
		{
            // No checks run here; any code and a null message are accepted.
            ErrorCode = errorCode;
            ExtendedMessage = strExtendedMessage;
		}

        [DataMember]
        public int ErrorCode { get; set; }
        
        [DataMember]
        public string ExtendedMessage { get; set; }


		/// <summary>
		/// Build a string used for logging
		/// </summary>
		/// <returns>Log formatted string</returns>
		public override string ToString()
		{
			// Output has a trailing ", ", for example "ErrorCode: 5, ExtendedMessage: x, ".
			StringBuilder fault = new StringBuilder();
            try
            {
                fault.AppendFormatSafe("ErrorCode: {0}, ", this.ErrorCode);
                fault.AppendFormatSafe("ExtendedMessage: {0}, ", this.ExtendedMessage);
            }
            catch { }

            return fault.ToString();
		}
	}
}
