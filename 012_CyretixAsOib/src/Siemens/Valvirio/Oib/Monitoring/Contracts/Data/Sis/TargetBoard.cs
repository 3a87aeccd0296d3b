using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis
 {
  /// <summary>
  ///   Board composite.
  /// </summary>
  [DataContract ( Name = "TargetBoard" , Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data" )]
  [Serializable]
#pragma warning disable 618
  public class TargetBoard
    {
    /// <summary>
    ///   Board full path, but must be ISA 95 compliant (can be different form the real ISA 95 path).
    /// </summary>
    [DataMember ( Order = 0 )]
    public string BoardFullPath;

    /// <summary>
    ///   Board name from ValviRio pick and place software.
    /// </summary>
    [DataMember ( Order = 0 )]
    public string BoardName;

    /// <summary>
    ///   Top or bottom side of the board.
    /// </summary>
    [DataMember ( Order = 0 )]
    [Obsolete("Please use BoardSideInt instead")]
    public BoardSideType BoardSide;

    /// <summary>
    ///   Component count.
    /// </summary>
    [DataMember ( Order = 1 )]
    public int lComponentCount;

    /// <summary>
    ///   LotSize form the Job.
    /// </summary>
    [DataMember ( Order = 0 )]
    public int LotSize;

    /// <summary>
    ///   OrderId from the Order.
    /// </summary>
    [DataMember ( Order = 0 )]
    public string OrderId;

    /// <summary>
    ///   Only for panel pick and place the LotSize of this panel.
    /// </summary>
    [DataMember ( Order = 2 )]
    public int PanelLotSize;

    /// <summary>
    ///   Relevant for fold line to identify the current sub conveyor.
    /// </summary>
    [DataMember ( Order = 0 )]
    [Obsolete("Please use SubConveyorInt instead")]
    public SubConveyorType SubConveyor;

    /// <summary>
    /// Integer successor of the obsolete BoardSide. It shares Order 3 with SubConveyorInt, so it
    /// goes out first alphabetically, after all lower orders.
    /// </summary>
    [DataMember ( Order = 3 )]
    public int BoardSideInt { get; set; }

    /// <summary>
    /// Integer successor of the obsolete SubConveyor. Nothing here copies values between it and the
    /// enum member, so senders must fill the one the receiver reads.
    /// </summary>
    [DataMember ( Order = 3 )]
    public int SubConveyorInt { get; set; }

    /// <summary>
    ///   To string.
    /// </summary>
    public override string ToString()
      {
      // The same text layout as the other contracts: a bracketed type name, then one "Name: value"
      // line per member.
      var myStringBuilder = new StringBuilder();

      // Logs the integer members rather than the obsolete enums. Exceptions are swallowed, so
      // partial output is returned.
      try
        {
        myStringBuilder.AppendFormatSafeLine ( "[TargetBoard]:" );
        myStringBuilder.AppendFormatSafeLine ( "LotSize: {0}" , LotSize );
        myStringBuilder.AppendFormatSafeLine ( "BoardName: {0}" , BoardName );
        myStringBuilder.AppendFormatSafeLine ( "BoardFullPath: {0}" , BoardFullPath );
        myStringBuilder.AppendFormatSafeLine ( "OrderId: {0}" , OrderId );
        myStringBuilder.AppendFormatSafeLine ( "BoardSideInt: {0}" , BoardSideInt );
        myStringBuilder.AppendFormatSafeLine ( "SubConveyorInt: {0}" , SubConveyorInt );
        myStringBuilder.AppendFormatSafeLine ( "lComponentCount: {0}" , lComponentCount );
        myStringBuilder.AppendFormatSafeLine ( "PanelLotSize: {0}" , PanelLotSize );
        }
      catch
        {
        }

      return myStringBuilder.ToString();
      }
    }
#pragma warning restore 618
  }
