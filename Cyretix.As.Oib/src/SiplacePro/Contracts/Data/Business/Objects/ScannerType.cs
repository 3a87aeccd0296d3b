/*
 * Holds barcode limits and a verification flag for a scanner type, as a WCF data contract. It
 * derives from StaticObjectBase rather than NonServerObjectBase. ToString appends the flag and
 * both limits after the base text, in declaration order.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "ScannerType", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ScannerType : StaticObjectBase
	{
		#region Properties
		[DataMember]
		public bool VerificationDataRequired { get; set; }
		/// <summary>
		/// Plain ints with no range check here. Zero or negative values are stored and serialized
		/// as given.
		/// </summary>
		[DataMember]
		public int MaxBarcodesPerComponents { get; set; }
		[DataMember]
		public int MaxBarcodesLength { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("VerificationDataRequired: {0}, ", VerificationDataRequired);
				sb.AppendFormatSafe("MaxBarcodesPerComponents: {0}, ", MaxBarcodesPerComponents);
				sb.AppendFormatSafe("MaxBarcodesLength: {0}, ", MaxBarcodesLength);
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
