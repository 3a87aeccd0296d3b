/*
 * Describes one production line in a recipe by its name and the list of its stations, as a data
 * contract with a one-line log form.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	[DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataLine
	{

		[DataMember]
		public string Name { get; set; } = string.Empty;

		[DataMember]
		public List<RecipeDataStation> Stations { get; set; } = new List<RecipeDataStation>();

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();

			try
			{
				stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataLine");
				stringBuilder.AppendFormatSafe("Name: {0}, ", this.Name);
				// The stations are rendered by the Log extension, and the text ends with a
				// newline.
				stringBuilder.AppendFormatSafe("Stations: {0}\n", this.Stations.Log());
			}
			catch
			{
			}

			return stringBuilder.ToString();
		}
	}
}
