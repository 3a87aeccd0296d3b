using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Name and Namespace are the wire contract. Unlike the adjustable-depth variant, this record
	/// also carries a fixed integer FluxThickness.
	/// </summary>
	[DataContract(Name = "DipAreaFixDepth", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DipAreaFixDepth : Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Holds the FluxThickness property of the entity Dip Area Fix Depth.		/// </summary>
		[DataMember] public int FluxThickness { get; set; }

		/// <summary>
		/// Holds the DipAreaRect property of the entity Dip Area Fix Depth.		/// </summary>
		[DataMember] public DipAreaRect DipAreaRect { get; set; }

		/// <summary>
		/// Prints the thickness before the rectangle. The rectangle's own ToString supplies the
		/// nested text.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("{0}: {1}, ", "FluxThickness",FluxThickness);
				sb.AppendFormatSafe("{0}: {1}, ", "DipAreaRect",this.DipAreaRect);
				
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
