using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Name and Namespace are the wire contract. DisplayTextType is carried as a raw int rather
	/// than an enum.
	/// </summary>
	[DataContract(Name = "CustomDataExtension", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class CustomDataExtension : Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Holds the DisplayText property of the entity Custom DataExtension.		/// </summary>
		[DataMember] public String DisplayText { get; set; }

		/// <summary>
		/// Holds the DisplayTextType_Int property of the entity Custom DataExtension.		/// </summary>
		[DataMember] public int DisplayTextType_Int { get; set; }

		/// <summary>
		/// Holds the Value property of the entity Custom DataExtension.		/// </summary>
		[DataMember] public String Value { get; set; }

		/// <summary>
		/// Holds the Checksum property of the entity Custom DataExtension.		/// </summary>
		[DataMember] public int Checksum { get; set; }

		/// <summary>
		/// DisplayText and Value are strings and may be null. The pair is still attempted, and any
		/// failure is absorbed by the catch.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("{0}: {1}, ", "DisplayText",DisplayText);
				sb.AppendFormatSafe("{0}: {1}, ", "DisplayTextType_Int",DisplayTextType_Int);
				sb.AppendFormatSafe("{0}: {1}, ", "Value",Value);
				// The checksum is logged as it was received and is not recomputed here.
				sb.AppendFormatSafe("{0}: {1}, ", "Checksum",Checksum);
				
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
