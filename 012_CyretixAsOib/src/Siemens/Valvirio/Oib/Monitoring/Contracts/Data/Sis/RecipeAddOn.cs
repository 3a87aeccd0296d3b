#region

using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

#endregion

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
 {
  // Members serialize by Order and then alphabetically: the Order 0 fields first, then
  // SteppingActive, then PlacementModeInt last. Changing an Order changes the wire layout.
  [DataContract ( Name = "RecipeAddOn" , Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data" )]
  [Serializable]
#pragma warning disable 618
  public class RecipeAddOn
    {
    /// <summary>
    ///   Build time of the whole recipe.
    /// </summary>
    [DataMember ( Order = 0 )]
    public int BuildTime;

    /// <summary>
    ///   Number of modules which can be maintained in parallel. Assigned by Planning.
    /// </summary>
    [DataMember ( Order = 0 )]
    public int ParallelProcessingFactor;

    /// <summary>
    ///   Wave/SinglePick/....
    /// </summary>
    [DataMember ( Order = 0 )]
    [Obsolete("Please use PlacementModeInt instead")]
    public ProcessingModeType PlacementMode;

    /// <summary>
    ///   Processing area of the placement machine/cell.
    /// </summary>
    [DataMember ( Order = 0 )]
    public byte ProcessingArea;

    /// <summary>
    ///   Tact time assigned by Planning to be kept.
    /// </summary>
    [DataMember ( Order = 0 )]
    public int StationTactTime;

    [DataMember ( Order = 1 )]
    public bool SteppingActive;

    /// <summary>
    /// Integer successor of the obsolete PlacementMode. Both are still data members, and nothing
    /// here keeps the two in step.
    /// </summary>
    [DataMember ( Order = 2 )]
    public int PlacementModeInt { get; set; }

    /// <summary>
    ///   String representation of all the keys and value in this class.
    /// </summary>
    public override string ToString()
      {
      var myStringBuilder = new StringBuilder();

      // Logs PlacementModeInt rather than the obsolete enum. A formatting error truncates the
      // output instead of throwing.
      try
        {
        myStringBuilder.AppendFormatSafeLine ( "[RecipeAddOn]:" );
        myStringBuilder.AppendFormatSafeLine ( "ProcessingArea: {0}" , ProcessingArea );
        myStringBuilder.AppendFormatSafeLine ( "PlacementModeInt: {0}" , PlacementModeInt );
        myStringBuilder.AppendFormatSafeLine ( "BuildTime: {0}" , BuildTime );
        myStringBuilder.AppendFormatSafeLine ( "StationTactTime: {0}" , StationTactTime );
        myStringBuilder.AppendFormatSafeLine ( "ParallelProcessingFactor: {0}" , ParallelProcessingFactor );
        myStringBuilder.AppendFormatSafeLine ( "SteppingActive: {0}" , SteppingActive );
        }
      catch
        {
        }

      return myStringBuilder.ToString();
      }
    }
#pragma warning restore 618
  }
