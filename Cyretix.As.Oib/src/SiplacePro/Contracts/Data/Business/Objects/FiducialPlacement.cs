using System;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Placement of one fiducial on the PCB, keyed in FiducialList by its designator. All members
    /// are serialized, and the Order values fix the position in the wire format.
    /// </summary>
    [DataContract(Name = "FiducialPlacement", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FiducialPlacement : NonServerObjectBase
    {

        /// <summary>
        /// Fiducial's unique designator in a PCB
        /// </summary>
        [DataMember]
        public string FiducialDesignator { get; set; }

        /// <summary>
        /// Panel/local fiducial flag
        /// </summary>
        [DataMember]
        public bool PanelFid { get; set; }

        /// <summary>
        /// Fiducial is omitted
        /// </summary>
        [DataMember]
        public bool Omit { get; set; }

        /// <summary>
        /// Local/contour fiducial flag
        /// </summary>
        [DataMember]
        public bool LocalFid { get; set; }

        /// <summary>
        /// Angle position relative to the PCS Z
        /// </summary>
        [DataMember]
        public double Angle { get; set; }

        /// <summary>
        /// Print "FIDUCIAL <<name>>" into the program output file
        /// </summary>
        [DataMember]
        public bool PrintOnly { get; set; }

        /// <summary>
        /// Position tolerance for fiducial recognition
        /// </summary>
        [DataMember]
        public double PositionTolerance { get; set; }

        /// <summary>
        /// Type of the fiducial, not applicapable for print only fiducials
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new FiducialType_Long property instead.")]
        public int FiducialType
        {
          // Narrowing cast from Int64: values outside the int range wrap. For example, 4294967298
          // reads back as 2.
          get
          {
            return (int)FiducialType_Long;
          }
          // The int is widened into FiducialType_Long, so reading through either property gives
          // the same stored value as long as it fits in int.
          set
          {
            FiducialType_Long = value;
          }
        }

        /// <summary>
        /// Use max field of view (1394 microns) for fiducial acquisition.
        /// </summary>
        [DataMember]
        public bool UseMaxFieldOfView { get; set; }


        /// <summary>
        /// Designator of the fiducial to reference to
        /// </summary>
        [DataMember(Order = 4)]
        public string RefDesignator { get; set; }

        /// <summary>
        /// Preselect the fiducial for initial position recognition
        /// </summary>
        [DataMember(Order = 5)]
        public bool PreselectForInitialPositionRecognition { get; set; }

        /// <summary>
        /// Specifies if the position of the fiducial should be teached instead of the one which
        /// is discribed in the bitmap.
        /// </summary>
        [DataMember(Order = 18)]
        public bool TeachPosition { get; set; }

        /// <summary>
        /// Defines the expiration time of the fiducial summary data in the buffer management.
        /// </summary>
        [DataMember(Order = 20)]
        public int ExpirationTime { get; set; }

       

        /// <summary>
        /// Type of the fiducial, not applicapable for print only fiducials
        /// </summary>
        [DataMember(Order= 26)]
        public Int64 FiducialType_Long { get; set; }


      /// <summary>
      /// Logging dump of the placement settings. UseMaxFieldOfView and ExpirationTime are data
      /// members that are not written here. Exceptions are swallowed and any partial text is
      /// returned.
      /// </summary>
      public override string ToString()
      {
        var stringBuilder = new StringBuilder();
        try
        {
          stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
          stringBuilder.AppendFormatSafe("FiducialDesignator: {0}, ", this.FiducialDesignator);
          stringBuilder.AppendFormatSafe("PanelFid: {0}, ", this.PanelFid);
          stringBuilder.AppendFormatSafe("Omit: {0}, ", this.Omit);
          stringBuilder.AppendFormatSafe("LocalFid: {0}, ", this.LocalFid);
          stringBuilder.AppendFormatSafe("Angle: {0}, ", this.Angle);
          stringBuilder.AppendFormatSafe("PrintOnly: {0}, ", this.PrintOnly);
          stringBuilder.AppendFormatSafe("PositionTolerance: {0}, ", this.PositionTolerance);
          stringBuilder.AppendFormatSafe("PreselectForInitialPositionRecognition: {0}, ", this.PreselectForInitialPositionRecognition);
          // The Int64 type is logged instead of the obsolete int view, so large values appear
          // exactly as stored.
          stringBuilder.AppendFormatSafe("FiducialType_Long: {0}, ", this.FiducialType_Long);
          stringBuilder.AppendFormatSafe("TeachPosition: {0}, ", this.TeachPosition);
          // RefDesignator is written last even though its data member order is lower. Log order
          // and wire order are independent.
          stringBuilder.AppendFormatSafe("RefDesignator: {0}, ", this.RefDesignator);
        }
        catch { }
        return stringBuilder.ToString();
      }
    }
}
