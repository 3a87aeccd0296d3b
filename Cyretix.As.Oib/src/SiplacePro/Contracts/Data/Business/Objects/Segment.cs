/*
 * Describes one segment: its position and index, a nozzle type id, and segment info in an obsolete
 * enum form and an integer form. NozzleType is an int view over NozzleType_Long. ToString logs the
 * base text, SegmentIndex and NozzleType_Long, and leaves out SegmentPosition and SegmentInfo_Int.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "Segment", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class Segment : NonServerObjectBase
	{
		#region Properties
		[DataMember]
		public int SegmentPosition { get; set; }
		[Obsolete("Please use the new NozzleType_Long property instead.")]
		[DataMember]
		public int NozzleType { get { return (int)NozzleType_Long; } set { NozzleType_Long = value; } }
		/// <summary>
		/// This is a separate auto-property from SegmentInfo_Int. Setting one does not update the
		/// other.
		/// </summary>
		[Obsolete]
		[DataMember]
		public SegmentInfo SegmentInfo { get; set; }
		/// <summary>
		/// SegmentIndex (Order 2) and SegmentPosition (no Order) are independent values and are
		/// stored separately.
		/// </summary>
		[DataMember(Order = 2)]
		public int SegmentIndex { get; set; }
		[DataMember(Order = 16)]
		public int SegmentInfo_Int { get; set; }
		[DataMember(Order = 26)]
		public long NozzleType_Long { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("SegmentIndex: {0}, ", SegmentIndex);
				sb.AppendFormatSafe("NozzleType_Long: {0}, ", NozzleType_Long);
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
