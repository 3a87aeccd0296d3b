namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Constants;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Newtonsoft.Json;

    /// <summary>
    /// Static Object Camera Type
    /// </summary>
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class CameraType : StaticObjectBase {
        /// <summary>
        /// Gets or sets ID
        /// </summary>
        [DataMember]
        [Obsolete]
        public new Types.CameraType ID { get; set; }

        /// <summary>
        /// Gets or sets FieldOfViewX
        /// </summary>
        [DataMember]
        public double FieldOfViewX { get; set; }

        /// <summary>
        /// Gets or sets FieldOfViewY
        /// </summary>
        [DataMember]
        public double FieldOfViewY { get; set; }

        /// <summary>
        /// Gets or sets MaxSizeX
        /// </summary>
        [DataMember]
        public double MaxSizeX { get; set; }

        /// <summary>
        /// Gets or sets MaxSizeY
        /// </summary>
        [DataMember]
        public double MaxSizeY { get; set; }

        /// <summary>
        /// Gets or sets MinPitch
        /// </summary>
        [DataMember]
        public double MinPitch { get; set; }

        /// <summary>
        /// Gets or sets AssemblyPosition
        /// </summary>
        [DataMember]
        [Obsolete]
        public CameraAssemblyPosition AssemblyPosition { get; set; }

        /// <summary>
        /// Gets or sets FieldOfViewZ
        /// </summary>
        [DataMember]
        public double FieldOfViewZ { get; set; }

        /// <summary>
        /// Gets or sets Supports0201
        /// </summary>
        [DataMember]
        public bool Supports0201 { get; set; }

        /// <summary>
        /// Gets or sets FieldOfViewZOffset
        /// </summary>
        [DataMember]
        public double FieldOfViewZOffset { get; set; }

        /// <summary>
        /// Gets or sets FocusHeight
        /// </summary>
        [DataMember]
        public double FocusHeight { get; set; }

        /// <summary>
        /// Kept on the wire for older clients; the log summary writes CameraSpecies_Int instead, so
        /// a value set only here shows up nowhere in ToString.
        /// </summary>
        [DataMember]
        [Obsolete]
        public Types.CameraSpecies CameraSpecies { get; set; }

        /// <summary>
        /// Gets or sets ResolutionX
        /// </summary>
        [DataMember]
        public double ResolutionX { get; set; }

        /// <summary>
        /// Gets or sets ResolutionY
        /// </summary>
        [DataMember]
        public double ResolutionY { get; set; }

        /// <summary>
        /// Gets or sets MinBallSize
        /// </summary>
        [DataMember]
        public double MinBallSize { get; set; }

        /// <summary>
        /// Gets or sets MinLeadWidth
        /// </summary>
        [DataMember]
        public double MinLeadWidth { get; set; }

        /// <summary>
        /// Gets or sets MinBallPitch
        /// </summary>
        [DataMember]
        public double MinBallPitch { get; set; }

        /// <summary>
        /// Gets or sets MinLeadPitch
        /// </summary>
        [DataMember]
        public double MinLeadPitch { get; set; }

        /// <summary>
        /// Gets or sets Supports01005
        /// </summary>
        [DataMember]
        public bool Supports01005 { get; set; }

        /// <summary>
        /// Gets or sets BodySizeX
        /// </summary>
        [DataMember(Order = 1)]
        public double BodySizeX { get; set; }

        /// <summary>
        /// Gets or sets BodySizeY
        /// </summary>
        [DataMember(Order = 1)]
        public double BodySizeY { get; set; }

        /// <summary>
        /// Order = 1 puts the body fields after all unordered members in serialized output;
        /// changing the order value changes element order on the wire and can break peers that
        /// expect the old sequence.
        /// </summary>
        [DataMember(Order = 1)]
        public double BodyOffsetX { get; set; }

        /// <summary>
        /// Gets or sets BodyOffsetY
        /// </summary>
        [DataMember(Order = 1)]
        public double BodyOffsetY { get; set; }

        /// <summary>
        /// Gets or sets Supports03015
        /// </summary>
        [DataMember(Order = 2)]
        public bool Supports03015 { get; set; }

        /// <summary>
        /// Gets or sets ID_Int of ID
        /// </summary>
        [DataMember(Order = 16)]
        public int ID_Int { get; set; }

        /// <summary>
        /// Gets or sets CameraSpecies_Int of CameraSpecies
        /// </summary>
        [DataMember(Order = 16)]
        public int CameraSpecies_Int { get; set; }

        /// <summary>
        /// Gets or sets AssemblyPosition_Int of AssemblyPosition
        /// </summary>
        [DataMember(Order = 16)]
        public int AssemblyPosition_Int { get; set; }

        /// <summary>
        /// Gets or sets the supported precision class of an inspection camera
        /// </summary>
        [DataMember(Order = 19)]
        public int SupportedPrecisionClass {
            // Order 19 places this after the Order 16 integer mirrors; new members should take a
            // higher order so existing element positions stay unchanged.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating if the component top-underside correlation is activated.
        /// </summary>
        [DataMember(Order = 25)]
        public bool IsCompTopUndersideCorrelation {
            // Order 25 keeps this last on the wire; a default of false is what older senders that
            // lack the member deserialize to.
            get;
            set;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString() {
            // The builder is created before the try so that whatever was appended before a failure
            // can still be returned.
            System.Text.StringBuilder log = new System.Text.StringBuilder();

            // Any exception while formatting is swallowed: ToString never throws, and the result
            // may be cut short after the last field that formatted.
            try {
                // The base summary comes first, so every field below follows the base object's
                // text in the output.
                log.AppendFormatSafe("{0}, ", base.ToString());
                // The integer mirrors are logged instead of the obsolete enum members, so the
                // summary shows the raw numbers that travel on the wire.
                log.AppendFormatSafe("ID_Int: {0}, ", this.ID_Int);
                log.AppendFormatSafe("FieldOfViewX: {0}, ", this.FieldOfViewX);
                log.AppendFormatSafe("FieldOfViewY: {0}, ", this.FieldOfViewY);
                log.AppendFormatSafe("MaxSizeX: {0}, ", this.MaxSizeX);
                log.AppendFormatSafe("MaxSizeY: {0}, ", this.MaxSizeY);
                log.AppendFormatSafe("MinPitch: {0}, ", this.MinPitch);
                log.AppendFormatSafe("AssemblyPosition_Int: {0}, ", this.AssemblyPosition_Int);
                log.AppendFormatSafe("FieldOfViewZ: {0}, ", this.FieldOfViewZ);
                log.AppendFormatSafe("Supports0201: {0}, ", this.Supports0201);
                log.AppendFormatSafe("FieldOfViewZOffset: {0}, ", this.FieldOfViewZOffset);
                log.AppendFormatSafe("FocusHeight: {0}, ", this.FocusHeight);
                log.AppendFormatSafe("CameraSpecies_Int: {0}, ", this.CameraSpecies_Int);
                log.AppendFormatSafe("ResolutionX: {0}, ", this.ResolutionX);
                log.AppendFormatSafe("ResolutionY: {0}, ", this.ResolutionY);
                log.AppendFormatSafe("MinBallSize: {0}, ", this.MinBallSize);
                log.AppendFormatSafe("MinLeadWidth: {0}, ", this.MinLeadWidth);
                log.AppendFormatSafe("MinBallPitch: {0}, ", this.MinBallPitch);
                log.AppendFormatSafe("MinLeadPitch: {0}, ", this.MinLeadPitch);
                log.AppendFormatSafe("Supports01005: {0}, ", this.Supports01005);
                log.AppendFormatSafe("BodySizeX: {0}, ", this.BodySizeX);
                log.AppendFormatSafe("BodySizeY: {0}, ", this.BodySizeY);
                log.AppendFormatSafe("BodyOffsetX: {0}, ", this.BodyOffsetX);
                log.AppendFormatSafe("BodyOffsetY: {0}, ", this.BodyOffsetY);
                log.AppendFormatSafe("Supports03015: {0}, ", this.Supports03015);
                log.AppendFormatSafe("SupportedPrecisionClass: {0}, ", this.SupportedPrecisionClass);
                log.AppendFormatSafe("IsCompTopUndersideCorrelation: {0}, ", this.IsCompTopUndersideCorrelation);
            } catch {
            }

            // On failure this returns the partial text built so far, possibly an empty string,
            // never null.
            return log.ToString();
        }
    }
}
