/*
 * Records a device's last connection as a WCF data contract. It holds when the device last
 * connected, an identifier string for the line control server and a machine ID string. ToString
 * prints all three.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "DeviceConnectionInfo", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class DeviceConnectionInfo : NonServerObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		/// <summary>
		/// LastConnect is a non-nullable DateTime, so an instance that was never assigned carries
		/// DateTime.MinValue rather than null.
		/// </summary>
		[DataMember]
		public DateTime LastConnect { get; set; }

		[DataMember]
		public String LineControlServerIdent { get; set; }

		[DataMember]
		public String MachineID { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The fields are appended in declaration order; if a step throws, the exception is
			// discarded and the text built so far is returned.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("LastConnect: {0}, ", this.LastConnect);
				sb.AppendFormatSafe("LineControlServerIdent: {0}, ", this.LineControlServerIdent);
				sb.AppendFormatSafe("MachineID: {0}, ", this.MachineID);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
