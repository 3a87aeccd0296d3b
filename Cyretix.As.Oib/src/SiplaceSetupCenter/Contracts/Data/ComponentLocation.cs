using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Class <c>ComponentLocation</c> represents the machine location of a small component inside a feeder
  /// </summary>
  [DataContract(Name="ComponentLocation", Namespace=Constants.NamespaceUriData)]
  public class ComponentLocation : FeederLocation
  {
    /// <summary>
    /// Division in which the component was detected
    /// </summary>
    [DataMember(Name = "Division", IsRequired = true)]
    public int Division { get; set; }

    /// <summary>
    /// The level in which the division is stored in the machine
    /// </summary>
    [DataMember(Name = "Level", IsRequired = false)]
    public int Level { get; set; }

    /// <summary>
    /// The tower in which the division is stored in the machine
    /// </summary>
    [DataMember(Name = "Tower", IsRequired = false)]
    public int Tower { get; set; }

    /// <summary>
    /// The station track where feeder is located in the level
    /// </summary>
    [DataMember(Name = "StationTrack", IsRequired = false)]
    public int StationTrack { get; set; }

    /// <summary>
    /// Appends the feeder location text from the base class, then the component's own position
    /// fields.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        sb.Append(base.ToString());
        // The leading comma separates these fields from the base text, which ends without one.
        sb.AppendFormatSafe(", Division: '{0}', ", this.Division);
        sb.AppendFormatSafe(" Level: '{0}', ", Level);
        sb.AppendFormatSafe(" Tower: '{0}', ", Tower);
        sb.AppendFormatSafe(" StationTrack: '{0}', ", StationTrack);
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
