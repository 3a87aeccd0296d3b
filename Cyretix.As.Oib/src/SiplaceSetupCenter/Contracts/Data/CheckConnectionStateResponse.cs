/*
 * Holds the answer to a connection check: nullable connection flags for the Setup Center and core
 * links, the time each state change was detected, and the adapter process id, with a ToString for
 * logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  public class CheckConnectionStateResponse
  {
		/// <summary>
		/// The wire name IsConnectedToSC differs from the property name, so serialized messages and
		/// anything matching on element names must use IsConnectedToSC.
		/// </summary>
		[DataMember(Name = "IsConnectedToSC")]
		public bool? IsAdapterConnectedToSC { set; get; }

		[DataMember(Name = "AdapterToSCStateChangeDetected")]
		public DateTime AdapterToSCStateChangeDetected { set; get; }

		[DataMember(Name = "IsAdapterConnectedToCore")]
		public bool? IsAdapterConnectedToCore { set; get; }

		[DataMember(Name = "AdapterToCoreStateChangeDetected")]
		public DateTime AdapterToCoreStateChangeDetected { set; get; }

		/// <summary>
		/// Order 1 places this member after the four unordered members, which the serializer writes
		/// alphabetically by wire name.
		/// </summary>
		[DataMember(Order = 1) ]
		public int SetupCenterAdapterProcessId { get; set; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("IsAdapterConnectedToSC: '{0}', ", IsAdapterConnectedToSC);
        sb.AppendFormatSafe(" AdapterToSCStateChangeDetected: '{0}', ", AdapterToSCStateChangeDetected);
        sb.AppendFormatSafe(" IsAdapterConnectedToCore: '{0}', ", IsAdapterConnectedToCore);
        sb.AppendFormatSafe(" SetupCenterAdapterProcessId: '{0}', ", SetupCenterAdapterProcessId);
        sb.AppendFormatSafe(" AdapterToCoreStateChangeDetected: '{0}', ", AdapterToCoreStateChangeDetected);
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
