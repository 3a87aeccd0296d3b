/*
 * Holds three independent boolean tooling options as a serializable contract. ToString lists them
 * after the base object's text.
 */
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="AvailablePrinterTooling")]
	public class AvailablePrinterTooling
		: NonServerObjectBase
	{
		
		[DataMember()]
		public bool GridLok { get; set; }
		
		[DataMember()]
		public bool Vacuum { get; set; }
		
		[DataMember()]
		public bool SmartPinPlacement { get; set; }

		/// <summary>
		/// ToString of AvailablePrinterTooling
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			// Exceptions here are swallowed, and the text appended so far is returned.
			try
			{
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("GridLok: {0}, ", GridLok);
				sbout.AppendFormatSafe("Vacuum: {0}, ", Vacuum);
				sbout.AppendFormatSafe("SmartPinPlacement: {0}, ", SmartPinPlacement);
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}
