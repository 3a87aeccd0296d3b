/*
 * Describes one placement head in a recipe: its type, its location and a list of PCB cycles that
 * GetOrCreatePCBCycle grows on demand, plus a log form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	[DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataHead
	{
		[DataMember]
		public string HeadType { get; set; } = string.Empty;

		[DataMember]
		public int Location { get; set; }

		[DataMember]
		[Obsolete("Please use RecipeDataPCBCycle.HeadCycleTime instead")]
		public int HeadCycleTime { get; set; }

		[DataMember]
		public List<RecipeDataPCBCycle> PCBCycles { get; set; } = new List<RecipeDataPCBCycle>();

		/// <summary>
		/// iCycle is a zero-based index, while each cycle's PCBCycle number is one-based. With an
		/// empty list and iCycle 2, the loop adds cycles numbered 1, 2 and 3 and returns the one
		/// numbered 3. An existing cycle is returned unchanged. A negative index skips the loop and
		/// throws from the indexer.
		/// </summary>
		public RecipeDataPCBCycle GetOrCreatePCBCycle(int iCycle)
		{
			while (this.PCBCycles.Count <= iCycle)
			{
				var pcbCycle = new RecipeDataPCBCycle
				{
					PCBCycle = this.PCBCycles.Count + 1
				};
				this.PCBCycles.Add(pcbCycle);
			}
			return this.PCBCycles[iCycle];
		}


		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();

			try
			{
				stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataHead");
				stringBuilder.AppendFormatSafe("HeadType: {0}, ", this.HeadType);
				stringBuilder.AppendFormatSafe("Location: {0}, ", this.Location);
				stringBuilder.AppendFormatSafe("HeadCycleTime: {0}, ", this.HeadCycleTime);
				stringBuilder.AppendFormatSafe("PCBCycles: {0}\n", this.PCBCycles.Log());
			}
			catch
			{
			}

			return stringBuilder.ToString();
		}
	}
}
