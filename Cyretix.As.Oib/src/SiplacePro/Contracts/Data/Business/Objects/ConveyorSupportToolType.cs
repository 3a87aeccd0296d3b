/*
 * Describes a conveyor support tool type as a named WCF data contract. It holds the tool's X/Y
 * size, the offset of its zero point, a barcode fiducial with a verification string and a list of
 * further fiducials. It also carries comments keyed by an Int32 and a list of external links.
 * ToString turns these into one log line.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Collections.Generic;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "ConveyorSupportToolType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ConveyorSupportToolType : NamedObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		[DataMember]
		public Double SizeX { get; set; }

		[DataMember]
		public Double SizeY { get; set; }

        /// This Dictionary holds the Comments of the Object, The int is the CR and the String are the Comments.
        [DataMember]
        public Dictionary<Int32, KeyValuePair<Int64, String>> Comments_CR_Long { get; set; }

        /// External Links for the Object
        [DataMember]
        public List<ExternalLink> ExternalLinks { get; set; }

		[DataMember]
		public Double OffsetZeroPointX { get; set; }

		[DataMember]
		public Double OffsetZeroPointY { get; set; }

		[DataMember]
		public Fiducial BarcodeFiducial { get; set; }

		[DataMember]
		public String BarcodeVerificationString { get; set; }

		/// <summary>
		/// Order 31 places Fiducials after every unordered member of this class when it is
		/// serialized.
		/// </summary>
		[DataMember(Order = 31)]
		public List<Fiducial> Fiducials { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The dictionary and list fields go through the Log extension, while BarcodeFiducial
			// is formatted directly as an object. Fiducials does not appear in the text. An
			// exception from any step is swallowed and the text built so far is returned.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("SizeX: {0}, ", this.SizeX);
				sb.AppendFormatSafe("SizeY: {0}, ", this.SizeY);
				sb.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
				sb.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
				sb.AppendFormatSafe("OffsetZeroPointX: {0}, ", this.OffsetZeroPointX);
				sb.AppendFormatSafe("OffsetZeroPointY: {0}, ", this.OffsetZeroPointY);
				sb.AppendFormatSafe("BarcodeFiducial: {0}, ", this.BarcodeFiducial);
				sb.AppendFormatSafe("BarcodeVerificationString: {0}, ", this.BarcodeVerificationString);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
