/*
 * Describes an image pattern as an overall size in X and Y, a colour, a point-pair distance and a
 * list of edge elements (PatternFeatureEdgel). It travels as a WCF data contract and has no
 * behaviour beyond logging. ToString lists the members, including the edgel list through the Log
 * extension.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "PatternFeature", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PatternFeature : NonServerObjectBase
	{
		[DataMember]
		public double SizeX { get; set; }

		[DataMember]
		public double SizeY { get; set; }

		[DataMember]
		public System.Drawing.Color Color { get; set; }

		[DataMember]
		public double PointPairDistance { get; set; }

		/// <summary>
		/// No initializer, so this stays null until it is assigned or filled by deserialization.
		/// </summary>
		[DataMember]
		public List<PatternFeatureEdgel> Edgels { get; set; }

		/// <summary>
		/// An exception while formatting, for example from Log on the list, is swallowed, and the
		/// text appended so far is returned.
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try
			{
				builder.AppendFormatSafe("{0}, ", base.ToString());
				builder.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
				builder.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
				builder.AppendFormatSafe("Color: {0}, ", this.Color);
				builder.AppendFormatSafe("PointPairDistance: {0}, ", this.PointPairDistance);
				builder.AppendFormatSafe("Edgels: {0}, ", this.Edgels.Log());
			}
			catch { /* Nothing can be done */  }
			return builder.ToString();
		}
	}

}
