/*
 * Holds one optimizer job as a data contract: name, setup name, production and cycle times and its
 * recipes, with a ToString that turns them into one log line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	[DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class JobDataJob
	{
		public JobDataJob()
		{
			// Gives new jobs an empty recipe list. A deserialized job does not get one here,
			// because the data contract serializer creates objects without calling this
			// constructor.
			this.Recipes = new List<JobDataRecipe>();
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();

			// Any exception stops the appends and is swallowed, so the text built so far is
			// returned.
			try
			{
				stringBuilder.AppendFormatSafe("Name: {0}, ", this.Name);
				stringBuilder.AppendFormatSafe("SetupName: {0}, ", this.SetupName);
				stringBuilder.AppendFormatSafe("ProductionTime: {0}, ", this.ProductionTime);
				stringBuilder.AppendFormatSafe("CycleTime: {0}, ", this.CycleTime);
				stringBuilder.AppendFormatSafe("Recipes: {0}", this.Recipes.Log());
			}
			catch
			{
			}

			return stringBuilder.ToString();
		}

		[DataMember]
		public List<JobDataRecipe> Recipes { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string SetupName { get; set; }

		[DataMember]
		[Obsolete("Please use JobDatRecipe.CycleTime instead!")]
		public int CycleTime { get; set; }

		[DataMember]
		public int ProductionTime { get; set; }
	}
}
