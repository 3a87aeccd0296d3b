/*
 * Describes one board of a recipe as a data contract: its name, number, sub-lane and three
 * dimensions, with a one-line log form.
 */
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	[DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataBoard
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public int Number { get; set; }

		/// <summary>
		/// Order 1 serializes SubLane after the unordered members, which come first sorted by name:
		/// Height, Length, Name, Number, Width.
		/// </summary>
		[DataMember(Order = 1)]
		public int SubLane { get; set; }

		[DataMember]
		public double Length { get; set; }

		[DataMember]
		public double Width { get; set; }

		[DataMember]
		public double Height { get; set; }

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();

			try
			{
				stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataBoard");
				stringBuilder.AppendFormatSafe("Name: {0}", this.Name);
				stringBuilder.AppendFormatSafe(", Number: {0}", this.Number);
				stringBuilder.AppendFormatSafe(", SubLane: {0}", this.SubLane);
				stringBuilder.AppendFormatSafe(", Length: {0}", this.Length);
				stringBuilder.AppendFormatSafe(", Width: {0}", this.Width);
				// The output ends with a newline, so boards logged one after another each start on
				// their own line.
				stringBuilder.AppendFormatSafe(", Height: {0}\n", this.Height);
			}
			catch
			{
			}

			return stringBuilder.ToString();
		}
	}
}
