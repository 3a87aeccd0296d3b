/*
 * Holds reorder entries plus the factory location and UTC build time of one reorder report,
 * exchanged as a data contract; ToString renders it for logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
  [DataContract(Name="MaterialReorderReport", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
  public class MaterialReorderReport {
    /// <summary>
    /// List of ReorderData
    /// </summary>
    [DataMember(Name = "Reorders", IsRequired = true)]
    public List<MaterialReorderData> Reorders;
    /// <summary>
    /// FactoryLocation where the reorder report comes from
    /// </summary>
    [DataMember(Name = "FactoryLocation", IsRequired = false)]
    public string FactoryLocation;
    /// <summary>
    /// Date and time (UTC) the reorder report was build
    /// </summary>
    [DataMember(Name = "TimeStamp", IsRequired = false)]
    public DateTime TimeStamp;
    /// <summary>
    /// Starts with an empty Reorders list and the current UTC time; the data contract serializer
    /// skips this constructor when deserializing, so those values then come only from the message.
    /// </summary>
    public MaterialReorderReport() {
      Reorders = new List<MaterialReorderData>();
      TimeStamp = DateTime.UtcNow;
    }
    public override string ToString() {
      var sb = new StringBuilder();
      try {
        sb.AppendFormatSafe("FactoryLocation: '{0}', ", FactoryLocation);
        sb.AppendFormatSafe(" TimeStamp: '{0}', ", TimeStamp);
        sb.AppendFormatSafe(" Reorders: '{0}', ", Reorders.Log());
      } catch { }
      return sb.ToString();
    }
  }
}
