using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Dip plate with fixed depth compensation, but multiple dip areas.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="MultipleFixedDepthDipPlate")]
	public class MultipleFixedDepthDipPlate : NonServerObjectBase
	{
		/// <summary>
		/// The dip areas of the placer dip plate.
		/// </summary>
		[DataMember]
		public Dictionary<int, DipAreaFixDepth> DipAreas { get; set; }

		/// <summary>
		/// The key of DipAreas identifies the dip area; the dump shows each area through Log.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("DipAreas: {0}, ", this.DipAreas.Log());
			}
			catch {}
			return sb.ToString();
		}

	}

}
