/*
 * Associates a conveyor lane position with its ProcessingArea entries keyed by integer and renders
 * both for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  public class ConveyorLane
  {
    [DataMember]
    public int ConveyorLanePosition { get; set; }
    /// <summary>
    /// Dictionary keys are unique, so adding a second area under the same key with Add throws when
    /// the map is filled.
    /// </summary>
    [DataMember]
    public Dictionary<int, ProcessingArea> ProcessingAreas { get; set; }
    
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("ConveyorLanePosition: '{0}', ", ConveyorLanePosition);
        sb.AppendFormatSafe(", ProcessingAreas: '{0}', ", ProcessingAreas.Log());
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
