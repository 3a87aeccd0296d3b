/*
 * Wraps one vision-system barcode object as a serializable data contract member. ToString prints
 * it after the base object's text, and the class adds nothing else.
 */
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="BarcodeFeature")]
	public class BarcodeFeature
		: NonServerObjectBase
	{
		
		[DataMember()]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode VisionSystemBarcode { get; set; }

		/// <summary>
		/// ToString of BarcodeFeature
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			// If building the text throws, the exception is dropped and only the partial string is
			// returned.
			try
			{
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("VisionSystemBarcode: {0}, ", VisionSystemBarcode);
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}
