/*
 * Pairs a result state with the found ComponentLocation and any PackagingUnitResultMessage entries
 * for one location attempt.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Class <c>ComponentLocationResult</c> represents the result of locating a small component inside a feeder
  /// </summary>
  [DataContract(Name = "ComponentLocationResult", Namespace = Constants.NamespaceUriData)]
  public class ComponentLocationResult
  {
    /// <summary>
    /// IsRequired makes deserialization fail when the ResultState element is missing; the location
    /// and messages may be absent and then stay null.
    /// </summary>
    [DataMember(Name = "ResultState", IsRequired = true)]
    public int ResultState { get; set; }

    [DataMember(Name = "ComponentLocation", IsRequired = false)]
    public ComponentLocation ComponentLocation { get; set; }

    [DataMember(Name = "Messages", IsRequired = false)]
    public List<PackagingUnitResultMessage> Messages { get; set; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("ResultState: '{0}', ", ResultState);
        sb.AppendFormatSafe(" ComponentLocation: '{0}', ", this.ComponentLocation);
        // The location is formatted inline while messages go through Log; a failure in either is
        // swallowed by the catch and cuts the text short.
        sb.AppendFormatSafe(" Messages: '{0}', ", Messages.Log());
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
