/*
 * Describes a rectangular dip area as a WCF data contract. It holds X/Y offsets and X/Y sizes as
 * doubles, plus a System.Drawing.Color that is serialized after them. The class is used nested
 * inside both the fixed and the adjustable dip area types. ToString prints all five values.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "DipAreaRect", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DipAreaRect : NonServerObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		/// <summary>
		/// The offsets and sizes are independent doubles; this class does not check signs or
		/// ranges.
		/// </summary>
		[DataMember]
		public Double OffsetX { get; set; }

		[DataMember]
		public Double OffsetY { get; set; }

		[DataMember]
		public Double SizeX { get; set; }

		[DataMember]
		public Double SizeY { get; set; }

		/// <summary>
		/// Order 26 serializes Color after the four unordered geometry members.
		/// </summary>
		[DataMember(Order = 26)]
		public System.Drawing.Color Color { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// If a step throws, the exception is discarded and the text built so far is returned,
			// so Color may be missing from a cut-short line.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
				sb.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
				sb.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
				sb.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
				sb.AppendFormatSafe("Color: {0}, ", this.Color);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
