using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.EventData;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.ExceptionHandler;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// PatternFeature. This object is contained within the PatternFeatures object's Features property.
    /// </summary>
    [DataContract(Name = "PatternFeature", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PatternFeature : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// The X Dimension of the Pattern Feature (in mm). Required only for Circular patterns.
        /// </summary>
        [DataMember]
        public Double SizeX { get; set; }

        /// <summary>
        /// The Y Dimension of the Pattern Feature (in mm). Required only for Circular patterns. 
        /// </summary>
        [DataMember]
        public Double SizeY { get; set; }

        /// <summary>
        /// The Color of the Pattern Feature.
        /// </summary>
        [DataMember]
        public Color Color { get; set; }

        /// <summary>
        /// The distance between the Point Pair (in mm).
        /// </summary>
        [DataMember]
        public Double PointPairDistance { get; set; }

        /// <summary>
        /// A collection of Edgels defining the Pattern Feature shape.
        /// </summary>
        [DataMember]
        public List<PatternFeatureEdgel> Edgels { get; set; }

        #endregion

        /// <summary>
        /// Writes the feature's sizes, color, point pair distance and edgel list after the base
        /// text. Color prints through System.Drawing.Color.ToString. Edgels is last, so a failure
        /// in its Log call still keeps every earlier value.
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("SizeX: {0}, ", SizeX);
                stringBuilder.AppendFormatSafe("SizeY: {0}, ", SizeY);
                stringBuilder.AppendFormatSafe("Color: {0}, ", Color);
                stringBuilder.AppendFormatSafe("PointPairDistance: {0}, ", PointPairDistance);
                // Each edgel's own text is produced by the Log extension on the list.
                stringBuilder.AppendFormatSafe("Edgels: {0}, ", Edgels.Log());
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
