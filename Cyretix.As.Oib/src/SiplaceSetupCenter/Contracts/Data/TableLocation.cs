using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
#pragma warning disable 1591
  /// <summary>
  /// Where a table currently is, as a machine and/or docking station plus a location number.
  /// TableState and Location are required.
  /// </summary>
  [DataContract(Name="TableLocation", Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
  public class TableLocation {
    /// <summary>
    /// The default Device of 1 applies only to instances created in code. Deserialized objects keep
    /// the received value, or 0 when the element is absent.
    /// </summary>
    public TableLocation() {
      this.Device = 1;
    }
    [DataMember(Name="TableState", IsRequired=true)]
    public int TableState { get; set;}
    [DataMember(Name="Machine", IsRequired=false)]
    public MachineLocator Machine { get; set;}
    [DataMember(Name="DockingStation", IsRequired=false)]
    public DockingStation DockingStation { get; set;}
    [DataMember(Name="Location", IsRequired=true)]
    public int Location { get; set;}
    [DataMember(Name="TableId", IsRequired=false)]
    public string TableId { get; set;}
    /// <summary>
    /// Gets or sets the device where the location comes from (either SC or OptiDWM).
    /// </summary>
    [DataMember(Name="Device", IsRequired=false, Order=1)]
    public int Device { get; set;}
    /// <summary>
    /// Gets or sets the flag which indicate if a table is in a constant state.  If
    /// this flag is true, the table load operation will be executed implicit with all
    /// feeder transport orders of this table.
    /// </summary>
    [DataMember(Order=2)]
    public bool IsConstantTable { get; set;}
    /// <summary>
    /// The machine and the docking station are formatted through their own ToString, so an unset
    /// one appears as an empty value between the quotes.
    /// </summary>
    public override string ToString() {
      var sb = new StringBuilder();
      try {
        sb.AppendFormatSafe("TableState: '{0}', ", TableState);
        sb.AppendFormatSafe(" Machine: '{0}', ", Machine);
        sb.AppendFormatSafe(" DockingStation: '{0}', ", DockingStation);
        sb.AppendFormatSafe(" Location: '{0}', ", Location);
        sb.AppendFormatSafe(" TableId: '{0}', ", TableId);
        sb.AppendFormatSafe(" Device: '{0}', ", Device);
        sb.AppendFormatSafe(" IsConstantTable: '{0}', ", IsConstantTable);
      } catch { }
      return sb.ToString();
    }
  }
#pragma warning restore 1591
}
