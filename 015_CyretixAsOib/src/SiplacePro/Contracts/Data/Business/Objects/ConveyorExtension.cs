using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// The Name and Namespace form the wire contract. Changing either stops existing clients from
	/// matching this type when it is serialized.
	/// </summary>
	[DataContract(Name = "ConveyorExtension", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ConveyorExtension : Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Holds the SubID property of the entity Conveyor Extension.		/// </summary>
		[DataMember] public int SubID { get; set; }

		/// <summary>
		/// Holds the ExtensionLength property of the entity Conveyor Extension.		/// </summary>
		[DataMember] public double ExtensionLength { get; set; }

		/// <summary>
		/// Builds a log line as "Name: value, " pairs, with the base class text first. Every pair,
		/// including the last, ends with ", ".
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			// If any append throws, the empty catch swallows it and the text built so far is still
			// returned. Logging therefore never throws from these lines.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("{0}: {1}, ", "SubID",SubID);
				sb.AppendFormatSafe("{0}: {1}, ", "ExtensionLength",ExtensionLength);
				
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
