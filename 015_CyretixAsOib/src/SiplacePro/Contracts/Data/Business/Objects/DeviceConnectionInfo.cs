using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Name and Namespace are the wire contract and must stay stable.
	/// </summary>
	[DataContract(Name = "DeviceConnectionInfo", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DeviceConnectionInfo : Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Holds the LastConnect property of the entity Device Connection Info.		/// </summary>
		[DataMember] public DateTime LastConnect { get; set; }

		/// <summary>
		/// Holds the LineControlServerIdent property of the entity Device Connection Info.		/// </summary>
		[DataMember] public String LineControlServerIdent { get; set; }

		/// <summary>
		/// Holds the MachineID property of the entity Device Connection Info.		/// </summary>
		[DataMember] public String MachineID { get; set; }

		/// <summary>
		/// Prints the connection time followed by the two identifier strings. Either string may be
		/// null.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("{0}: {1}, ", "LastConnect",LastConnect);
				sb.AppendFormatSafe("{0}: {1}, ", "LineControlServerIdent",LineControlServerIdent);
				sb.AppendFormatSafe("{0}: {1}, ", "MachineID",MachineID);
				
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
