using Cyretix.As.Oib.Common.Contracts.Faults;
using System.Runtime.Serialization;


namespace Cyretix.As.Oib.WS.Common.Faults
{
	/// <summary>
	/// Fault details contract used by the Service (against the Operation contract)
	/// </summary>
	[DataContract( Namespace = "http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data" )]
	public class OIBWSFault : IOIBFault
	{
		private int m_ErrorCode;
		private string m_ExtendedMessage;

		/// <summary>
		/// Default Constructor taking no values
		/// </summary>
		public OIBWSFault( )
		{
		}

		/// <summary>
		/// Constructor taking ErrorCode and ExtendedMessage
		/// </summary>
		/// <param name="errorCode"></param>
		/// <param name="strExtendedMessage"></param>
		public OIBWSFault( int errorCode, string strExtendedMessage )
		{
			this.ErrorCode = errorCode;
			this.ExtendedMessage = strExtendedMessage;
		}

		/// <summary>
		/// Serialized through the property; the backing field carries no contract attribute of its
		/// own.
		/// </summary>
		[DataMember]
		public int ErrorCode
		{
			get { return m_ErrorCode; }
			set { m_ErrorCode = value; }
		}

		/// <summary>
		/// Extended Message field. Any Extended Information that should be sent can be 
		/// sent through this field.
		/// </summary>
		[DataMember]
		public string ExtendedMessage
		{
			get { return m_ExtendedMessage; }
			set { m_ExtendedMessage = value; }
		}
	}
}
