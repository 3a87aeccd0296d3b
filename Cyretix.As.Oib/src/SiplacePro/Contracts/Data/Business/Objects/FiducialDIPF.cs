using System;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// DIPF settings of a fiducial type: the size of the edge recognition window, its tolerances
    /// and the shape. Every member is serialized, so a renamed property changes the contract.
    /// </summary>
    [DataContract(Name = "FiducialDIPF", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FiducialDIPF : NonServerObjectBase
    {
        /// <summary>
        /// Length of an edge recognition window
        /// </summary>
        [DataMember]
        public double Length { get; set; }

        /// <summary>
        /// Width of an edge recognition window
        /// </summary>
        [DataMember]
        public double Width { get; set; }

        /// <summary>
        /// Tolerance size in x of an edge recognition window
        /// </summary>
        [DataMember]
        public double SizeTolX { get; set; }

        /// <summary>
        /// Tolerance size in y of an edge recognition window
        /// </summary>
        [DataMember]
        public double SizeTolY { get; set; }

        /// <summary>
        /// The declared type is ObjectBase, so any derived shape, such as FidShapeEllipse or
        /// FidShapeRectangle, can be stored here. Deserializing a derived type requires that the
        /// serializer knows it.
        /// </summary>
        [DataMember]
        public ObjectBase FidShape { get; set; }

        /// <summary>
        /// This is a separate data member from FidShape. Both are serialized and both are logged,
        /// and the shown code does not link the two.
        /// </summary>
        [DataMember]
        public ObjectBase _FidShape { get; set; }

        /// <summary>
        /// Fiducial's shape type
        /// </summary>
        [DataMember]
        [Obsolete]
        public FidShapeType FidShapeType { get; set; }

        /// <summary>
        /// Fiducial is a complete shape
        /// </summary>
        [DataMember]
        public bool IsComplete { get; set; }

        /// <summary>
        /// Shape place all components present.
        /// </summary>
        [DataMember(Order = 3)]
        public bool PlaceWhenPresent { get; set; }

        /// <summary>
        /// Fiducial's shape type
        /// </summary>
        [DataMember(Order = 16)]
        public int FidShapeType_Int { get; set; }


        /// <summary>
        /// Specifies if the position of the shape is evaluated in an advanced way
        /// </summary>
        [DataMember(Order = 22)]
        public int EvaluationMode_Int { get; set; }


      /// <summary>
      /// Logging dump. The shapes are written through their own ToString, so a nested shape adds
      /// its full dump inline, and a null shape adds nothing after the label. EvaluationMode_Int is
      /// not written.
      /// </summary>
      public override string ToString()
      {
        var stringBuilder = new StringBuilder();
        try
        {
          stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
          stringBuilder.AppendFormatSafe("Length: {0}, ", this.Length);
          stringBuilder.AppendFormatSafe("Width: {0}, ", this.Width);
          stringBuilder.AppendFormatSafe("SizeTolX: {0}, ", this.SizeTolX);
          stringBuilder.AppendFormatSafe("SizeTolY: {0}, ", this.SizeTolY);
          // AppendFormatSafe receives the shape object, and the shape's own ToString produces its
          // text. Any failure is caught by the empty catch below.
          stringBuilder.AppendFormatSafe("FidShape: {0}, ", this.FidShape);
          stringBuilder.AppendFormatSafe("_FidShape: {0}, ", this._FidShape);
          stringBuilder.AppendFormatSafe("FidShapeType_Int: {0}, ", this.FidShapeType_Int);
          stringBuilder.AppendFormatSafe("IsComplete: {0}, ", this.IsComplete);
          stringBuilder.AppendFormatSafe("PlaceWhenPresent: {0}, ", this.PlaceWhenPresent);
        }
        catch { }
        return stringBuilder.ToString();
      }
    }
}
