/*
 * Describes a rectangular nozzle-tip feature by X/Y size and tolerance, a rounding value,
 * brightness, usage text and a colour. It serializes as a data contract and prints as a one-line
 * summary.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using Cyretix.As.Oib.Common.Utilities;
	using System.Drawing;
	using System.Runtime.Serialization;
	using System.Text;
	[DataContract(Namespace = "http://www.oibvendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "NozzleTipFeatureRectangle")]
	public class NozzleTipFeatureRectangle : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.INozzleTipFeature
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
		
		/// <summary>
		/// This is carried as a plain double, and this class sets no range on it.
		/// </summary>
		[DataMember]
		public double Rounding
		{
			get;
			set;
		}
		
		[DataMember]
		public global::System.Drawing.Color Color
		{
			get;
			set;
		}
		
		/// <summary>
		/// Fields follow the full type name from object.ToString() in declaration order, each as
		/// "Name: value, ". A failing append ends the text early instead of throwing.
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
				sb.AppendFormatSafe("Rounding: {0}, ", Rounding);
				sb.AppendFormatSafe("Color: {0}, ", Color);
			}
			catch
			{
			}
			
			return sb.ToString();
		}
	}
}
