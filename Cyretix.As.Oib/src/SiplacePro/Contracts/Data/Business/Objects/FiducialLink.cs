using System;
using System.Text;
using System.Linq;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
  /// <summary>
  /// Links a fiducial type into a position with an offset, angle, function and panel link. It is a
  /// data contract, so member names and orders form the wire format.
  /// </summary>
  [DataContract(Name = "FiducialLink", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
  public class FiducialLink : NonServerObjectBase
  {
    /// <summary>
    /// Index of the FiducialLink
    /// Fiducials with different rotations can have the same FiducialType (e.g. Panel 1 PadFiducial90, Panel1
    /// PadFiducial) but they all get the same index (e.g. Panel1 PadFiducial and Panel1 PadFiducial90 will have Index 1)
    /// </summary>
    [DataMember]
    public int Index { get; set; }

    /// <summary>
    /// Offset of the location of the fiducial in x
    /// </summary>
    [DataMember]
    public double OffsetX { get; set; }

    /// <summary>
    /// Offset of the location of the fiducial in y
    /// </summary>
    [DataMember]
    public double OffsetY { get; set; }

    /// <summary>
    /// Fiducial Z offset
    /// </summary>
    [DataMember]
    public double OffsetZ { get; set; }

    /// <summary>
    /// Type of the linked fiducial (usually an index of the FidDescr list)
    /// </summary>
    [DataMember]
    public int FiducialTypeNumber { get; set; }
    
    /// <summary>
    /// Function of fiducial 0 == Global, 1 == CenterZ, 2 == CenterX, 3 ==CenterY, 4 == TrackAngle, 5 == TrackX, 6 == TrackY, 7 == Mixed, 255 == none
    /// </summary>
    [DataMember]
    public int FiducialFunction { get; set; }

    /// <summary>
    /// Defines where the fiducial is located in the PCB layout.
    /// </summary>
    [DataMember]
    [Obsolete("Please use the new FiducialPlacement_Long property instead.")]
    public int FiducialPlacement
    {
      // Narrowing cast from Int64: a FiducialPlacement_Long above int range wraps silently. For
      // example, 2147483648 reads back as -2147483648.
      get
      {
        return (int)FiducialPlacement_Long;
      }
      // The int is widened into FiducialPlacement_Long, so the obsolete property and the new one
      // share one stored value.
      set
      {
        FiducialPlacement_Long = value;
      }
    }

    /// <summary>
    /// Rotation of the fiducial in degree
    /// </summary>
    [DataMember]
    public double Angle { get; set; }

    /// <summary>
    /// Additional Flags for fiducial recognition
    /// </summary>
    [DataMember]
    [Obsolete]
    public FiducialLinkFlags Flags { get; set; }

    /// <summary>
    /// Index of corresponding panel link, -1 == NONE
    /// </summary>
    [DataMember]
    public int PanelLinkIndex { get; set; }


    /// <summary>
    /// Additional Flags for fiducial recognition
    /// </summary>
    [DataMember(Order = 16)]
    public int Flags_Int { get; set; }


    /// <summary>
    /// Defines where the fiducial is located in the PCB layout.
    /// </summary>
    [DataMember(Order = 26)]
    public Int64 FiducialPlacement_Long { get; set; }


    /// <summary>
    /// Logging dump in a fixed field order. Flags_Int comes last and has no trailing ", ", unlike
    /// the other dumps. Exceptions are swallowed and any partial text is returned.
    /// </summary>
    public override string ToString()
    {
      var stringBuilder = new StringBuilder();
      try
      {
        stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
        stringBuilder.AppendFormatSafe("Index: {0}, ", this.Index);
        stringBuilder.AppendFormatSafe("FiducialTypeNumber: {0}, ", this.FiducialTypeNumber);
        stringBuilder.AppendFormatSafe("FiducialFunction: {0}, ", this.FiducialFunction);
        // The Int64 placement is logged rather than the obsolete int view, so out-of-range values
        // are not shown truncated.
        stringBuilder.AppendFormatSafe("FiducialPlacement_Long: {0}, ", this.FiducialPlacement_Long);
        stringBuilder.AppendFormatSafe("PanelLinkIndex: {0}, ", this.PanelLinkIndex);
        stringBuilder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
        stringBuilder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
        stringBuilder.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
        stringBuilder.AppendFormatSafe("Angle: {0}, ", this.Angle);
        stringBuilder.AppendFormatSafe("Flags_Int: {0}", this.Flags_Int);
      }
      catch { }
      return stringBuilder.ToString();
    }
  }
}
