using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// The capability of a slot in a line.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="LineSlot")]
	public class LineSlot : NonServerObjectBase
	{
		/// <summary>
		/// The devices in the slot.
		/// </summary>
		[DataMember]
		public List<LineDevice> LineDevices { get; set; }

		/// <summary>
		/// The slot adds only its device list to the base dump, so each device's own ToString is
		/// reached through Log.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("LineDevices: {0}, ", this.LineDevices.Log());
			}
			catch {}
			return sb.ToString();
		}

	}

}
