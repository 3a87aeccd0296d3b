using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Name and Namespace are the wire contract. Renaming either breaks existing peers.
	/// </summary>
	[DataContract(Name = "ConveyorLaneAssignment", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ConveyorLaneAssignment : Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Holds the DeviceLaneId property of the entity Conveyor Lane Assignment.		/// </summary>
		[DataMember] public int DeviceLaneId { get; set; }

		/// <summary>
		/// Holds the SectionLaneId property of the entity Conveyor Lane Assignment.		/// </summary>
		[DataMember] public int SectionLaneId { get; set; }

		/// <summary>
		/// This method starts directly with the two lane ids and does not include base.ToString().
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}: {1}, ", "DeviceLaneId",DeviceLaneId);
				sb.AppendFormatSafe("{0}: {1}, ", "SectionLaneId",SectionLaneId);
				
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
