using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Class <c>ComponentLocationState</c> represents the machine location and live state of a small component inside a feeder
  /// </summary>
  [DataContract(Name = "ComponentLocationState", Namespace = Constants.NamespaceUriData)]
  public class ComponentLocationState : PackagingUnitLocation
  {
    /// <summary>
    /// The current machine controller state, e.g. Running, Idle, etc. represented by constants, e.g. Constants.States.Idle
    /// </summary>
    [DataMember(Name = "MachineControllerState", IsRequired = true)]
    public int MachineControllerState { get; set; }

    /// <summary>
    /// The current validation status of the PackagingUnit, e.g. Inactive, Skipped, etc. represented by constants, e.g. Constants.ValidationStatus.Inactive
    /// </summary>
    [DataMember(Name = "ValidationStatus", IsRequired = true)]
    public int ValidationStatus { get; set; }

    /// <summary>
    /// The current filling level state of the device, e.g. Full, Empty, Low, NotAvailable
    /// </summary>
    [DataMember(Order = 1)]
    public int? FillingLevelState { get; set; }

    /// <summary>
    /// CLI/CTI status (true: user settings for empty and low feeder are taking into account, false: just print of full, empty and n.a.)
    /// </summary>
    [DataMember (Order = 2)]
    public bool IsCliThresholdActive { get; set; }

    /// <summary>
    /// The current rescan status of the device, e.g. true (rescan is required) or false (rescan is NOT required)
    /// </summary>
    [DataMember(Order = 3)]
    public bool? RescanIsRequired { get; set; }

    /// <summary>
    /// The current rescan time remaining the device, e.g. the time in seconds
    /// </summary>
    [DataMember(Order = 3)]
    public TimeSpan? RescanRemainingTime { get; set; }

    /// <summary>
    /// The current shiftchange status of the device, e.g. true (shiftchange is required) or false (shiftchange is NOT required)
    /// </summary>
    [DataMember(Order = 4)]
    public bool? ShiftChangeIsRequired { get; set; }

    /// <summary>
    /// The current shiftchange time remaining the device, e.g. the time in seconds
    /// </summary>
    [DataMember(Order = 4)]
    public TimeSpan? ShiftChangeRemainingTime { get; set; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        // Base location text comes first; the live state fields follow.
        sb.Append(base.ToString());
        sb.AppendFormatSafe(", MachineControllerState: '{0}', ", MachineControllerState);
        sb.AppendFormatSafe(" ValidationStatus: '{0}', ", ValidationStatus);
        // Null means no filling level was reported, distinct from any level value.
        sb.AppendFormatSafe(" FillingLevelState: '{0}', ", FillingLevelState);
        // Members with the same Order value are serialized alphabetically within that group.
        sb.AppendFormatSafe(" IsCliThresholdActive: '{0}', ", IsCliThresholdActive);
        sb.AppendFormatSafe(" RescanIsRequired: '{0}', ", RescanIsRequired);
        // Null means no remaining time was reported, distinct from zero.
        sb.AppendFormatSafe(" RescanRemainingTime: '{0}', ", RescanRemainingTime);
        // Interpolation formats a null nullable as an empty string, so an unset value logs as ''.
        sb.Append($" {nameof(ShiftChangeIsRequired)}: '{ShiftChangeIsRequired}', ");
        sb.Append($" {nameof(ShiftChangeRemainingTime)}: '{ShiftChangeRemainingTime}'");
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
