/*
 * Describes an elliptical nozzle-tip feature by usage text, brightness, X/Y size and tolerance, a
 * clipped flag and a colour. It serializes as a data contract and prints as a one-line summary.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using Cyretix.As.Oib.Common.Utilities;
	using System.Drawing;
	using System.Runtime.Serialization;
	using System.Text;
	[DataContract(Namespace = "http://www.oibvendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "NozzleTipFeatureEllipse")]
	public class NozzleTipFeatureEllipse : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.INozzleTipFeature
	{
		[DataMember]
		public string Usage
		{
			get;
			set;
		}
		
		[DataMember]
		public bool FeatureIsBright
		{
			get;
			set;
		}
		
		[DataMember]
		public double SizeX
		{
			get;
			set;
		}
		
		[DataMember]
		public double SizeY
		{
			get;
			set;
		}
		
		[DataMember]
		public double SizeTolX
		{
			get;
			set;
		}
		
		[DataMember]
		public double SizeTolY
		{
			get;
			set;
		}
		
		[DataMember]
		public bool Clipped
		{
			get;
			set;
		}
		
		/// <summary>
		/// System.Drawing.Color is carried here as a data member, and when formatted it prints its
		/// name or ARGB components, for example "Color [Red]".
		/// </summary>
		[DataMember]
		public global::System.Drawing.Color Color
		{
			get;
			set;
		}
		
		/// <summary>
		/// The class derives only from object, so base.ToString() gives the full type name, and the
		/// output begins with that name followed by "Usage: ..., ". If an append fails part-way,
		/// the text built so far is returned.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Usage: {0}, ", Usage);
				sb.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
				sb.AppendFormatSafe("SizeX: {0}, ", SizeX);
				sb.AppendFormatSafe("SizeY: {0}, ", SizeY);
				sb.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
				sb.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
				sb.AppendFormatSafe("Clipped: {0}, ", Clipped);
				sb.AppendFormatSafe("Color: {0}, ", Color);
			}
			catch
			{
			}
			
			return sb.ToString();
		}
	}
}
