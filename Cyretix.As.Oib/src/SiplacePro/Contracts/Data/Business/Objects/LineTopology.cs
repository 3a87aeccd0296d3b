/*
 * Serializable data contract for a line as a list of sections, whose ToString builds a
 * comma-separated log line.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// The capability of a line.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="LineTopology")]
	public class LineTopology : NonServerObjectBase
	{
		/// <summary>
		/// The sections in the line.
		/// </summary>
		[DataMember]
		public List<LineSection> LineSections { get; set; }

		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Any exception while formatting is swallowed by the empty catch, so the text appended
			// before the failure is still returned.
			try
			{
				// The base class text comes first, followed by the sections.
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("LineSections: {0}, ", this.LineSections.Log());
			}
			catch {}
			return sb.ToString();
		}

	}

}
