/*
 * Collects one ComponentLocationResult per located component in a response message and renders
 * them for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  public class ComponentLocationResponse
  {
    /// <summary>
    /// Initializes Results to an empty list for instances built in code; deserialization skips
    /// constructors, so Results then holds whatever the message carried.
    /// </summary>
    public ComponentLocationResponse() { Results = new List<ComponentLocationResult>(); }

    [DataMember]
    public List<ComponentLocationResult> Results { get; set; }

    public override string ToString()
    {
      var sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("Results: '{0}' ", Results.Log());
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
