using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Contracts.Faults;

namespace Cyretix.As.Oib.WS.Common.Faults
{
    /// <summary>
    /// Wrapper class for faults from OIB.Ws layer.
    /// </summary>
    [DataContractAttribute(Namespace = "http://www.oib.example/OIB/2008/05/WS/Common/Contracts/Data")]
    public class OIBWSFault : IOIBFault
    {
        /// <summary>
        /// A fault built with the parameterless constructor has error code 0 and a null message.
        /// </summary>
        private int m_ErrorCode = 0;
        private string m_ExtendedMessage = null;

        /// <summary>
        /// Constructor for the Fault class.
        /// </summary>
        public OIBWSFault()
        { }

        /// <summary>
        /// Constructor for Fault class which takes error code and extended messsage as parameters.
        /// </summary>
        /// <param name="errorCode">Fault Error Code</param>
        /// <param name="strExtendedMessage">Fault Extended Message</param>
        public OIBWSFault(int errorCode, string strExtendedMessage)
        {
            ErrorCode = errorCode;
            ExtendedMessage = strExtendedMessage;
        }

        #region Public Properties

       /// <summary>
        /// Error code of the downlevel fault.
        /// </summary>
        [DataMember]
        public int ErrorCode
        {
            get
            {
                // Return the Error Code.
                return m_ErrorCode;
            }
            set
            {
                // Set the Error Code
                m_ErrorCode = value;
            }
        }
 

        /// <summary>
        /// Extended Message.
        /// </summary>
        [DataMember]
        public string ExtendedMessage
        {
            get
            {
                return m_ExtendedMessage;
            }
            set
            {
                m_ExtendedMessage = value;
            }
        }
        #endregion
    }
}
