/*
 * Describes a barcode verification setup as a serializable contract. It holds integer codes for
 * side, mode, source and the actions for verified and not-verified outcomes, plus a status flag
 * and a list of verify rules. ToString lists them after the base text, with the rules passed
 * through Log().
 */
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name="BarcodeVerification")]
	public class BarcodeVerification
		: NonServerObjectBase
	{
		
		/// <summary>
		/// Side, mode, action and source are raw ints with no mapping or range check here, so any
		/// code round-trips unchanged.
		/// </summary>
		[DataMember()]
		public int Side_Int { get; set; }
		
		[DataMember()]
		public int Mode_Int { get; set; }
		
		[DataMember()]
		public bool Status { get; set; }
		
		[DataMember()]
		public int VerifiedAction_Int { get; set; }
		
		[DataMember()]
		public int NotVerifiedAction_Int { get; set; }
		
		[DataMember()]
		public int Source_Int { get; set; }
		
		/// <summary>
		/// Within the list, rules keep their serialized order. Nothing here prevents duplicate
		/// rules.
		/// </summary>
		[DataMember()]
		public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerifyRuleType> VerifyRules { get; set; }

		/// <summary>
		/// ToString of BarcodeVerification
		/// </summary>
		public override string ToString()
		{
			var sbout = new System.Text.StringBuilder();

			try
			{
				sbout.AppendFormatSafe("{0}, ", base.ToString());
				sbout.AppendFormatSafe("Side_Int: {0}, ", Side_Int);
				sbout.AppendFormatSafe("Mode_Int: {0}, ", Mode_Int);
				sbout.AppendFormatSafe("Status: {0}, ", Status);
				sbout.AppendFormatSafe("VerifiedAction_Int: {0}, ", VerifiedAction_Int);
				sbout.AppendFormatSafe("NotVerifiedAction_Int: {0}, ", NotVerifiedAction_Int);
				sbout.AppendFormatSafe("Source_Int: {0}, ", Source_Int);
				// The rules are logged last, so a throw from Log() costs only this entry before
				// the catch returns the text.
				sbout.AppendFormatSafe("VerifyRules: {0}, ", VerifyRules.Log());
			}
			catch { }
			
			return sbout.ToString();
		}
	}
}
