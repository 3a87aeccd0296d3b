/*
 * Describes one step of a head's schedule as a data contract: its type, position, handling,
 * timings, sequence and cycle numbers and an optional pickup. ToString gives one log line.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	[DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataHeadStep
	{
		[DataMember]
		public string Type { get; set; } = string.Empty;

		[DataMember]
		public RecipeDataPosition Position { get; set; } = new RecipeDataPosition();

		[DataMember(Order = 1)]
		public int PCBCycle { get; set; }

		[DataMember]
		public RecipeDataHandling Handling { get; set; } = new RecipeDataHandling();

		[DataMember]
		public int SequenceNumber { get; set; }

		[DataMember]
		public int HeadCycle { get; set; }

		[DataMember]
		public int PlacingTime { get; set; }

		[DataMember]
		public int WaitingTime { get; set; }

		[DataMember]
		public int PickupTime { get; set; }

		/// <summary>
		/// Unlike Position and Handling, Pickup has no initializer and stays null until it is set
		/// or GetOrCreatePickup runs.
		/// </summary>
		[DataMember]
		public RecipeDataPickup Pickup { get; set; }

		[DataMember(Order = 2)]
		public string SubType { get; set; }

		/// <summary>
		/// Returns the existing pickup, or creates one, stores it in Pickup and returns it, so
		/// repeated calls yield the same object.
		/// </summary>
		public RecipeDataPickup GetOrCreatePickup()
		{
			return this.Pickup ?? (this.Pickup = new RecipeDataPickup());
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();

			try
			{
				stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataHeadStep");
				stringBuilder.AppendFormatSafe("Type: {0}, ", this.Type);
				// SubType is printed only when Type is exactly FIDUCIAL, compared
				// case-sensitively.
				if (this.Type == "FIDUCIAL")
				{
					stringBuilder.AppendFormatSafe("SubType: {0}, ", this.SubType);
				}
				stringBuilder.AppendFormatSafe("SequenceNumber: {0}, ", this.SequenceNumber);
				stringBuilder.AppendFormatSafe("HeadCycle: {0}, ", this.HeadCycle);
				stringBuilder.AppendFormatSafe("PlacingTime: {0}, ", this.PlacingTime);
				stringBuilder.AppendFormatSafe("WaitingTime: {0}, ", this.WaitingTime);
				stringBuilder.AppendFormatSafe("PickupTime: {0}, ", this.PickupTime);
				stringBuilder.AppendFormatSafe("PCBCycle: {0}, ", this.PCBCycle);
				// Pickup and Position appear through their own ToString. Handling is not printed
				// at all.
				stringBuilder.AppendFormatSafe("Pickup: {0}, ", this.Pickup);
				stringBuilder.AppendFormatSafe("Position: {0}", this.Position);
			}
			catch
			{
			}

			return stringBuilder.ToString();
		}
	}
}
