/*
 * Describes a nozzle-tip feature outlined by a list of polygon points, with usage text,
 * brightness, X/Y size tolerances and a colour. It renders as one log line.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using Cyretix.As.Oib.Common.Utilities;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Runtime.Serialization;
	using System.Text;
	[DataContract(Namespace = "http://www.oibvendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "NozzleTipFeaturePolygon")]
	public class NozzleTipFeaturePolygon : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.INozzleTipFeature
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
		public global::System.Drawing.Color Color
		{
			get;
			set;
		}
		
		/// <summary>
		/// This has no initializer, so a new instance holds null here until a list is assigned.
		/// </summary>
		[DataMember]
		public List<PolygonPoint> PolygonPoints
		{
			get;
			set;
		}
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Usage: {0}, ", Usage);
				sb.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
				sb.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
				sb.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
				sb.AppendFormatSafe("Color: {0}, ", Color);
				// The point list is expanded through the Log extension, because the list's own
				// ToString would show only its type name. If this throws, the text up to Color is
				// still returned.
				sb.AppendFormatSafe("PolygonPoints: {0}, ", PolygonPoints.Log());
			}
			catch
			{
			}
			
			return sb.ToString();
		}
	}
}
