/*
 * Extends the station threshold data with a result state and messages, so a reply can return the
 * submitted thresholds together with their outcome; the class is marked obsolete.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Data struct for the new component level indicator threshold wizard settings
  /// which also contains the result
  /// </summary>
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  [Obsolete]
  public class ComponentLevelIndicatorThresholdDataResult : ComponentLevelIndicatorThresholdData
  {
    /// <summary>
    /// Inherited members are serialized before ResultState and Messages, since
    /// DataContractSerializer writes base class members first.
    /// </summary>
    [DataMember]
    public int ResultState { get; set; }
    [DataMember]
    public List<string> Messages { get; set; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("Base: '{0}', ", base.ToString());
        sb.AppendFormatSafe(" ResultState: '{0}', ", ResultState);
        sb.AppendFormatSafe(" Messages: '{0}', ", Messages.Log());
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
