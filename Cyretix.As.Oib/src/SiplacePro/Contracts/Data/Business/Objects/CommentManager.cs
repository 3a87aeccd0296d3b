/*
 * Carries tables of comment types across a data contract, each keyed by a pair of integers, and
 * builds a log string from the long-keyed table only.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Text;

	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using System;

	[DataContract(Name = "CommentManager", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class CommentManager : NamedObjectBase
	{
		[DataMember]
		public Dictionary<KeyValuePair<int, int>, string> CommentTypes { get; set; }
		/// <summary>
		/// Order values place this member after the unordered CommentTypes and before
		/// CommentTypes_CR_Long when serialized.
		/// </summary>
		[DataMember(Order = 8)]
		[Obsolete("Please use the new CommentTypes_CR_Long property instead.")]
		public Dictionary<KeyValuePair<int, int>, KeyValuePair<int, string>> CommentTypes_CR { get; set; }
		[DataMember(Order = 26)]
		public Dictionary<KeyValuePair<int, int>, KeyValuePair<long, string>> CommentTypes_CR_Long { get; set; }

		public override string ToString()
		{
			var builder = new StringBuilder();
			// Any exception while formatting is swallowed, so whatever text was built up to that
			// point is returned.
			try
			{
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("CommentTypes_CR_Long: {0}, ", this.CommentTypes_CR_Long.Log());
			}
			catch {}
			return builder.ToString();
		}
	}
}
