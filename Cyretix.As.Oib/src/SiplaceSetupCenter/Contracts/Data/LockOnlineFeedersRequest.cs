using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
  /// <summary>
  /// This is the request class for locking online feeders.
  /// </summary>
  [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
  public class LockOnlineFeedersRequest {
    /// <summary>
    /// List of lock info combined with a feeder location
    /// </summary>
    [DataMember]
    public List<LockFeederLocationInfo> LockFeederLocationInfos { get; set; } = new List<LockFeederLocationInfo>();
    /// <summary>
    /// The property initializer, like a constructor, does not run on deserialization. A request
    /// that arrives without the element therefore leaves the list unset.
    /// </summary>
    public override string ToString() {
      var sb = new StringBuilder();
      try {
        sb.AppendFormatSafe("LockFeederLocationInfos: '{0}', ", LockFeederLocationInfos.Log());
      } catch { }
      return sb.ToString();
    }
  }
}
