/*
 * Records one nozzle setup entry as a data contract: the nozzle type, a segment number and a
 * sequence order, with a log form.
 */
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	[DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataNozzleSetup
	{
		[DataMember]
		public int NozzleType { get; set; }

		/// <summary>
		/// Both members share Order 1, so within that group the serializer sorts them by name and
		/// writes SegmentNumber before SequenceOrder.
		/// </summary>
		[DataMember(Order = 1)]
		public int SegmentNumber { get; set; }

		[DataMember(Order = 1)]
		public int SequenceOrder { get; set; }

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();

			try
			{
				stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataNozzleSetup");
				stringBuilder.AppendFormatSafe("NozzleType: {0}, ", this.NozzleType);
				stringBuilder.AppendFormatSafe("SegmentNumber: {0}, ", this.SegmentNumber);
				stringBuilder.AppendFormatSafe("SequenceOrder: {0}", this.SequenceOrder);
			}
			catch
			{
			}

			return stringBuilder.ToString();
		}
	}
}
