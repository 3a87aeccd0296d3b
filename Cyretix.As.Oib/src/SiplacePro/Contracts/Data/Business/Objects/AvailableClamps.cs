/*
 * Records a clamp base type code and three independent boolean options as a serializable contract.
 * ToString lists them after the base object's text.
 */
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="AvailableClamps")]
	public class AvailableClamps
		: NonServerObjectBase
	{
		
		/// <summary>
		/// The base type travels as a raw int. No enum mapping or validation happens here, so
		/// unknown codes round-trip unchanged.
		/// </summary>
		[DataMember()]
		public int ClampBaseType_Int { get; set; }
		
		/// <summary>
		/// The three flags are independent, so all, some or none may be true at once.
		/// </summary>
		[DataMember()]
		public bool Foil { get; set; }
		
		[DataMember()]
		public bool Foilless { get; set; }
		
		[DataMember()]
		public bool Snuggers { get; set; }

		/// <summary>
		/// ToString of AvailableClamps
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			try
			{
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("ClampBaseType_Int: {0}, ", ClampBaseType_Int);
				sbout.AppendFormatSafe("Foil: {0}, ", Foil);
				sbout.AppendFormatSafe("Foilless: {0}, ", Foilless);
				sbout.AppendFormatSafe("Snuggers: {0}, ", Snuggers);
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}
