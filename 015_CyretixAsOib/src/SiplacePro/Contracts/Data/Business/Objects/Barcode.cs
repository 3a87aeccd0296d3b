/*
 * Describes a barcode as three string members exchanged through the data contract serializer.
 * ToString lists the base text and then each member. The strings are stored as given; nothing here
 * checks a format, or any relation between BarcodeString and BarcodeRangeEnd.
 */
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="Barcode")]
	public class Barcode
		: NonServerObjectBase
	{
		
		[DataMember()]
		public string Filter { get; set; }
		
		[DataMember()]
		public string BarcodeRangeEnd { get; set; }
		
		/// <summary>
		/// Members without an Order are written first and alphabetically, so Filter and
		/// BarcodeRangeEnd come before BarcodeString; editing the 4 moves this element in the
		/// serialized form.
		/// </summary>
		[DataMember(Order = 4)]
		public string BarcodeString { get; set; }

		/// <summary>
		/// ToString of Barcode
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			try
			{
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("Filter: {0}, ", Filter);
				sbout.AppendFormatSafe("BarcodeRangeEnd: {0}, ", BarcodeRangeEnd);
				sbout.AppendFormatSafe("BarcodeString: {0}, ", BarcodeString);
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}
