using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Fiducial recognition settings for one fiducial: type, offset, angle and position tolerance.
    /// It travels as a data contract, so member names and orders are part of the wire format.
    /// </summary>
    [DataContract(Name = "Fiducial", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Fiducial : NonServerObjectBase
    {
      /// <summary>
      /// Type of the fiducial
      /// </summary>
      [DataMember]
      [Obsolete("Please use the new Type_Long property instead.")]
      public int Type
      {
        // Narrowing cast from Int64: a Type_Long outside the int range wraps silently. For
        // example, 4294967297 reads back as 1.
        get
        {
          return (int)Type_Long;
        }
        // Setting this widens the int into Type_Long, so both properties always refer to the same
        // stored value.
        set
        {
          Type_Long = value;
        }
      }


      /// <summary>
      /// Offset of the fiducial in x
      /// </summary>
      [DataMember]
      public double OffsetX { get; set; }

      /// <summary>
      /// Offset of the fiducial in y
      /// </summary>
      [DataMember]
      public double OffsetY { get; set; }

      /// <summary>
      /// Angle position relative to the PCS Z
      /// </summary>
      [DataMember]
      public double Angle { get; set; }
      

      /// <summary>
      /// Fiducial is omitted
      /// </summary>
      [DataMember(Order = 12)]
      public bool Omit { get; set; }

      /// <summary>
      /// Use max field of view (1394 microns) for fiducial acquisition.
      /// </summary>
      [DataMember(Order = 12)]
      public bool UseMaxFieldOfView { get; set; }

      /// <summary>
      /// Position tolerance for fiducial recognition
      /// </summary>
      [DataMember(Order = 12)]
      public double PositionTolerance { get; set; }

      /// <summary>
      /// Position tolerance mode for fiducial recognition (local or panel fiducial)
      /// </summary>
      [DataMember(Order = 14)]
      [Obsolete]
      public FiducialPositionToleranceMode ToleranceMode { get; set; }

      /// <summary>
      /// Position tolerance mode for fiducial recognition (local or panel fiducial)
      /// </summary>
      [DataMember(Order = 16)]
      public int ToleranceMode_Int { get; set; }

        /// <summary>
        /// Type of the fiducial
        /// </summary>
        [DataMember(Order = 26)]
        public Int64 Type_Long { get; set; }
        

      /// <summary>
      /// Logging dump that shows only the current fields (Type_Long, ToleranceMode_Int).
      /// UseMaxFieldOfView is a data member that this dump leaves out. Exceptions are swallowed and
      /// any partial text is returned.
      /// </summary>
      public override string ToString()
      {
        var stringBuilder = new StringBuilder();
        try
        {
          stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
          // Type_Long is logged instead of the obsolete Type, so values above int range appear
          // exactly as stored.
          stringBuilder.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
          stringBuilder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
          stringBuilder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
          stringBuilder.AppendFormatSafe("Angle: {0}, ", this.Angle);
          stringBuilder.AppendFormatSafe("Omit: {0}, ", this.Omit);
          stringBuilder.AppendFormatSafe("PositionTolerance: {0}, ", this.PositionTolerance);
          stringBuilder.AppendFormatSafe("ToleranceMode_Int: {0}, ", this.ToleranceMode_Int);
        }
        catch { }
        return stringBuilder.ToString();
      }
    }
}
