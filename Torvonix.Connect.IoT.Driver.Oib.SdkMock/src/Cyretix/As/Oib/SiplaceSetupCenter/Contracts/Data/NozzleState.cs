using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// The contract name and namespace decide how the message is matched on the wire. Changing
	/// either one stops the two sides from recognising each other.
	/// </summary>
	[DataContract(Name = "NozzleState", Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
	public class NozzleState
	{
		/// <summary>
		/// With IsRequired = false a message may leave out Id, and it then reads as 0.
		/// </summary>
		[DataMember(Name = "Id", IsRequired = false)]
		public long Id { get; set; }

		/// <summary>
		/// The status of the nozzle.
		/// </summary>
		[DataMember(Name = "Status", IsRequired = false)]
		public int Status { get; set; }

		/// <summary>
		/// Failure Message if error occurred.
		/// </summary>
		[DataMember(Name = "Message", IsRequired = false)]
		public string Message { get; set; }

		public NozzleState()
		{

		}
	}
}
