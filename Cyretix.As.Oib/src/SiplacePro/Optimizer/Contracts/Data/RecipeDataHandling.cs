/*
 * Records how one component is handled in a recipe as a data contract: feeder location, table,
 * feeder type, track, division, tower and level, the pickup coordinates and angle, and three fixed
 * or frozen flags. ToString gives one line for logs.
 */
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	[DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataHandling
	{
		[DataMember]
		public int Location { get; set; }

		/// <summary>
		/// Table and FeederType start empty instead of null only when the object is built with new.
		/// A deserialized object that lacks either element keeps null, since the serializer skips
		/// initializers.
		/// </summary>
		[DataMember]
		public string Table { get; set; } = string.Empty;

		[DataMember]
		public string FeederType { get; set; } = string.Empty;

		[DataMember]
		public int Track { get; set; }

		[DataMember]
		public int Division { get; set; }

		[DataMember]
		public int Tower { get; set; }

		[DataMember]
		public int Level { get; set; }

		[DataMember]
		public double PickupX { get; set; }

		[DataMember]
		public double PickupY { get; set; }

		[DataMember]
		public double PickupZ { get; set; }

		[DataMember]
		public double PickupPhi { get; set; }

		[DataMember]
		public bool FixedFeeder { get; set; }

		[DataMember]
		public bool FixedComponent { get; set; }

		[DataMember]
		public bool FrozenTable { get; set; }

		/// <summary>
		/// Order 1 puts PUP after all fourteen unordered members in the serialized sequence.
		/// </summary>
		[DataMember(Order = 1)]
		public int PUP { get; set; }

		/// <summary>
		/// Prints the type name and then every member in declaration order, each followed by a
		/// comma and a space, except PUP, which closes the text with no trailing newline.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();

			try
			{
				stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataHandling");
				stringBuilder.AppendFormatSafe("Location: {0}, ", this.Location);
				stringBuilder.AppendFormatSafe("Table: {0}, ", this.Table);
				stringBuilder.AppendFormatSafe("FeederType: {0}, ", this.FeederType);
				stringBuilder.AppendFormatSafe("Track: {0}, ", this.Track);
				stringBuilder.AppendFormatSafe("Division: {0}, ", this.Division);
				stringBuilder.AppendFormatSafe("Tower: {0}, ", this.Tower);
				stringBuilder.AppendFormatSafe("Level: {0}, ", this.Level);
				stringBuilder.AppendFormatSafe("PickupX: {0}, ", this.PickupX);
				stringBuilder.AppendFormatSafe("PickupY: {0}, ", this.PickupY);
				stringBuilder.AppendFormatSafe("PickupZ: {0}, ", this.PickupZ);
				stringBuilder.AppendFormatSafe("PickupPhi: {0}, ", this.PickupPhi);
				stringBuilder.AppendFormatSafe("FixedFeeder: {0}, ", this.FixedFeeder);
				stringBuilder.AppendFormatSafe("FixedComponent: {0}, ", this.FixedComponent);
				stringBuilder.AppendFormatSafe("FrozenTable: {0}, ", this.FrozenTable);
				stringBuilder.AppendFormatSafe("PUP: {0}", this.PUP);
			}
			catch
			{
			}

			return stringBuilder.ToString();
		}
	}
}
