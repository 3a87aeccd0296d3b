/*
 * Holds a cleaner base type code and one boolean option as a serializable contract. ToString lists
 * both after the base text.
 */
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="AvailablePrinterCleaning")]
	public class AvailablePrinterCleaning
		: NonServerObjectBase
	{
		
		/// <summary>
		/// Kept as a plain int, so any value, including one with no defined meaning, is stored and
		/// serialized as given.
		/// </summary>
		[DataMember()]
		public int CleanerBaseType_Int { get; set; }
		
		[DataMember()]
		public bool Duo { get; set; }

		/// <summary>
		/// ToString of AvailablePrinterCleaning
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			try
			{
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("CleanerBaseType_Int: {0}, ", CleanerBaseType_Int);
				sbout.AppendFormatSafe("Duo: {0}, ", Duo);
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}
