/*
 * Groups the interpolation settings into one serializable contract: an on/off flag, two counts and
 * a nested Barcode. ToString lists them after the base text. Nothing here ties the counts or the
 * Barcode to the flag, so they are stored and sent even when UseBarcodeInterpolation is false.
 */
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="BarcodeInterpolation")]
	public class BarcodeInterpolation
		: NonServerObjectBase
	{
		
		[DataMember()]
		public bool UseBarcodeInterpolation { get; set; }
		
		/// <summary>
		/// No range is enforced on either count. Zero, negative or very large values are stored and
		/// serialized unchanged.
		/// </summary>
		[DataMember()]
		public int PickupCountBetweenBarcodeReading { get; set; }
		
		[DataMember()]
		public int AllowedCountOfBarcodeReadingMisses { get; set; }
		
		[DataMember()]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode Barcode { get; set; }

		/// <summary>
		/// ToString of BarcodeInterpolation
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			// A throw from any append ends the listing early, and the text built so far is
			// returned.
			try
			{
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("UseBarcodeInterpolation: {0}, ", UseBarcodeInterpolation);
				sbout.AppendFormatSafe("PickupCountBetweenBarcodeReading: {0}, ", PickupCountBetweenBarcodeReading);
				sbout.AppendFormatSafe("AllowedCountOfBarcodeReadingMisses: {0}, ", AllowedCountOfBarcodeReadingMisses);
				sbout.AppendFormatSafe("Barcode: {0}, ", Barcode);
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}
