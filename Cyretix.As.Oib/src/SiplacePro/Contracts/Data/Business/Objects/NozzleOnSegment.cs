using System;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Nozzle on segment
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="NozzleOnSegment")]
	public class NozzleOnSegment
	{	
		/// <summary>
		/// Nozzle Type
		/// </summary>
		[DataMember]
		public int NozzleType { get; set; }
		/// <summary>
		/// Which pickup / placement cycle
		/// </summary>
		[DataMember]
		public int SegmentNumber { get; set; }
		/// <summary>
		/// "processing order" -> if two placement satisfy this condition, the smaller pcb area has to assemble first.
		/// </summary>
		[DataMember]
		public int SequenceOrder { get; set; }

		/// <summary>
		/// This class has no base class of its own, so base.ToString() here prints the type name.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("NozzleType: {0}, ", this.NozzleType);
				sb.AppendFormatSafe("SegmentNumber: {0}, ", this.SegmentNumber);
				sb.AppendFormatSafe("SequenceOrder: {0}, ", this.SequenceOrder);
			}
			catch {}
			return sb.ToString();
		}

	}

}
