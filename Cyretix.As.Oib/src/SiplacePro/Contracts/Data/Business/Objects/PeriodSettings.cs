/*
 * Holds settings for repeating an action, as WCF data-contract members: a periodic flag with a
 * period, a sequential flag with counters, and an action count. No code here ties the flags to the
 * numbers; consumers decide how they combine. ToString logs every member and returns partial text
 * if formatting throws.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "PeriodSettings", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PeriodSettings : NonServerObjectBase
	{
		[DataMember]
		public bool Periodically { get; set; }

		[DataMember]
		public int Period { get; set; }

		[DataMember]
		public bool Sequentially { get; set; }

		/// <summary>
		/// A list of pairs rather than a dictionary, so the same long key may appear more than
		/// once. Entries keep the order in which they were added or deserialized.
		/// </summary>
		[DataMember]
		public List<KeyValuePair<long, int>> SequenceCounters_Long { get; set; }

		[DataMember]
		public int NumberOfActions { get; set; }

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try
			{
				// The base class text comes first. The counters list may be null, and an exception
				// from Log ends logging at that point.
				builder.AppendFormatSafe("{0}, ", base.ToString());
				builder.AppendFormatSafe("Periodically: {0}, ", this.Periodically);
				builder.AppendFormatSafe("Period: {0}, ", this.Period);
				builder.AppendFormatSafe("Sequentially: {0}, ", this.Sequentially);
				builder.AppendFormatSafe("SequenceCounters_Long: {0}, ", this.SequenceCounters_Long.Log());
				builder.AppendFormatSafe("NumberOfActions: {0}, ", this.NumberOfActions);
			}
			catch { /* Nothing can be done */  }
			return builder.ToString();
		}
	}
}
