/*
 * Reports the states of component locations together with the factory location and UTC creation
 * time, as a data contract, with ToString producing a log line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
#pragma warning disable 1591
  [DataContract(Name="SetupChangedReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
  public class SetupChangedReport {
    [DataMember(Name = "ComponentLocationStates", IsRequired = true)]
    public List<ComponentLocationState> ComponentLocationStates;
    [DataMember(Name = "FactoryLocation", IsRequired = false)]
    public string FactoryLocation;
    [DataMember(Name = "TimeStamp", IsRequired = false)]
    public DateTime TimeStamp;
    /// <summary>
    /// Starts with an empty list and the current UTC time; deserialization bypasses this
    /// constructor, so received values come from the message.
    /// </summary>
    public SetupChangedReport() {
      ComponentLocationStates = new List<ComponentLocationState>();
      TimeStamp = DateTime.UtcNow;
    }
    public override string ToString() {
      var sb = new StringBuilder();
      try {
        sb.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation);
        sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp);
        // A formatting error here is swallowed, leaving the earlier fields in the returned text.
        sb.AppendFormatSafe(" ComponentLocationStates: '{0}', ", ComponentLocationStates.Log());
      } catch { }
      return sb.ToString();
    }
  }
#pragma warning restore 1591
}
