using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// The capability of a section in a line.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="LineSection")]
	public class LineSection : NonServerObjectBase
	{
		/// <summary>
		/// The name of this section.
		/// </summary>
		[DataMember]
		public string Name { get; set; }
		/// <summary>
		/// The description of this section.
		/// </summary>
		[DataMember]
		public string Description { get; set; }
		/// <summary>
		/// The slots in the section.
		/// </summary>
		[DataMember]
		public List<LineSlot> LineSlots { get; set; }

		/// <summary>
		/// Gives a one-line dump of the section with its slots nested through Log; a failure
		/// mid-way returns the partial text.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Name: {0}, ", this.Name);
				sb.AppendFormatSafe("Description: {0}, ", this.Description);
				// LineSlots is last, so a failure while logging the slots still leaves name and
				// description in the output.
				sb.AppendFormatSafe("LineSlots: {0}, ", this.LineSlots.Log());
			}
			catch {}
			return sb.ToString();
		}

	}

}
