using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Name and Namespace are the wire contract. Offsets and sizes are doubles, and Color is a
	/// System.Drawing.Color struct.
	/// </summary>
	[DataContract(Name = "DipAreaRect", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DipAreaRect : Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Holds the OffsetX property of the entity Dip Area Rect.		/// </summary>
		[DataMember] public double OffsetX { get; set; }

		/// <summary>
		/// Holds the OffsetY property of the entity Dip Area Rect.		/// </summary>
		[DataMember] public double OffsetY { get; set; }

		/// <summary>
		/// Holds the SizeX property of the entity Dip Area Rect.		/// </summary>
		[DataMember] public double SizeX { get; set; }

		/// <summary>
		/// Holds the SizeY property of the entity Dip Area Rect.		/// </summary>
		[DataMember] public double SizeY { get; set; }

		/// <summary>
		/// Holds the Color property of the entity Dip Area Rect.		/// </summary>
		[DataMember(Order= 26)] public Color Color { get; set; }

		/// <summary>
		/// Prints the offsets, then the sizes, then the color. The nested text ends with ", " like
		/// every other pair.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("{0}: {1}, ", "OffsetX",OffsetX);
				sb.AppendFormatSafe("{0}: {1}, ", "OffsetY",OffsetY);
				sb.AppendFormatSafe("{0}: {1}, ", "SizeX",SizeX);
				sb.AppendFormatSafe("{0}: {1}, ", "SizeY",SizeY);
				sb.AppendFormatSafe("{0}: {1}, ", "Color",Color);
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
