/*
 * Identifies a scanner by a 64-bit type id and a SubID, with an obsolete 32-bit Type view kept for
 * older contract readers. Both Type and Type_Long are serialized. Type has no Order, so it is read
 * before Type_Long (Order 26), and a message that carries both ends with Type_Long's value.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "Scanner", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class Scanner : NonServerObjectBase
	{
		#region Properties
		/// <summary>
		/// Reads narrow Type_Long with an int cast. In an unchecked context, for example,
		/// 4294967297 reads back as 1. Writes widen with no loss.
		/// </summary>
		[Obsolete("Please use the new Type_Long property instead.")]
		[DataMember]
		public int Type { get { return (int)Type_Long; } set { Type_Long = value; } }
		[DataMember]
		public int SubID { get; set; }
		[DataMember(Order = 26)]
		public long Type_Long { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				// The label says Type, but the value logged is the long form.
				sb.AppendFormatSafe("Type: {0}, ", Type_Long);
				sb.AppendFormatSafe("SubID: {0}, ", SubID);
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
