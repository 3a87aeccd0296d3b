using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Data struct containing all information about GetChangeOverTablesOfActiveSetup Host Request
  /// </summary>
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  public class GetChangeOverTablesOfActiveSetupRequest
  {
    /// <summary>
    /// List of machine ids to get the active ChangeOverTables from.
    /// If machine ids list is empty then report will show information about all machines of the SetupCenter
    /// </summary>
    [DataMember]
    public List<string> MachineIds { get; set; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        // Calls the Log extension method by its full name, which has the same effect as calling it
        // on the list.
        sb.AppendFormatSafe("MachineIds: '{0}', ", Cyretix.As.Oib.Common.Utilities.ExtensionMethods.Log(MachineIds));
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }

  /// <summary>
  /// Data struct containing all information about GetChangeOverTablesOfActiveSetup Host Response
  /// </summary>
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  public class GetChangeOverTablesOfActiveSetupResponse
  {
    /// <summary>
    /// Global result state of the host request 
    /// Known states are:
    ///   - Success
    ///   - PartialSuccess
    ///   - InvalidInput,
    ///   - ATMSchedulerLicenseMissing
    /// </summary>
    [DataMember]
    public int ResultState { get; set; }
    
    /// <summary>
    /// Occurring error messages
    /// </summary>
    [DataMember]
    public List<string> Messages { get; set; } = new List<string>();
    /// <summary>
    /// Dictionary of string machine ids and list of data structs of all active table locations
    /// </summary>
    [DataMember]
    public Dictionary<string, List<TableLocation>> MachineTableLocations { get; set; } = new Dictionary<string, List<TableLocation>>();

    /// <summary>
    /// The keys are written without a leading space, so the fields run together in the log text.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("ResultState: '{0}', ", ResultState);
        sb.AppendFormatSafe("Messages: '{0}', ", Messages.Log());
        sb.AppendFormatSafe("MachineTableLocations: '{0}', ", MachineTableLocations.Log());
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
