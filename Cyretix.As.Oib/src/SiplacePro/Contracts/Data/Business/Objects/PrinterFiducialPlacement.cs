namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Text;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Diagnostics.CodeAnalysis;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// This class describes a Fiducial. A fiducial is once defined for a production program in a Board and can be used by different InlineMachines. Fiducials are a know target in vision applications.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterFiducialPlacement")]
    public class PrinterFiducialPlacement : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the ref designator.
        /// </summary>
        /// <value>The ref designator.</value>
        [DataMember]
        public string RefDesignator { get; set; }

        /// <summary>
        /// Gets or sets the board fiducial info.
        /// </summary>
        /// <value>The board fiducial info.</value>
        [DataMember]
        public PrinterFiducialInfoType BoardFiducialInfo { get; set; }

        /// <summary>
        /// Gets or sets the stencil fiducial info.
        /// </summary>
        /// <value>The stencil fiducial info.</value>
        [DataMember]
        public PrinterFiducialInfoType StencilFiducialInfo { get; set; }

        /// <summary>
        /// Replaces the Fiducial Coordinates if not defined in the Board
        /// </summary>
        [DataMember]
        public double OffsetX { get; set; }
        /// <summary>
        /// Gets or sets the offset Y.
        /// </summary>
        /// <value>The offset Y.</value>
        [DataMember]
        public double OffsetY { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [print only].
        /// </summary>
        /// <value><c>true</c> if [print only]; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool PrintOnly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [defined on board].
        /// </summary>
        /// <value><c>true</c> if [defined on board]; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool DefinedOnBoard { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [panel fiducial].
        /// </summary>
        /// <value><c>true</c> if [panel fiducial]; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool PanelFiducial { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [component fiducial].
        /// </summary>
        /// <value><c>true</c> if [component fiducial]; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool ComponentFiducial { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current whole <see cref="PrinterFiducialPlacement"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current whole <see cref="PrinterFiducialPlacement"/>.
        /// </returns>
        public override string ToString()
        {
            // Declared outside the try so a partial summary is returned on failure.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // A null RefDesignator appends as empty text, leaving the label with no value.
                sb.AppendFormatSafe("RefDesignator: {0}, ", RefDesignator);
                // Both fiducial infos are nested objects that print through their own ToString, so
                // their base fields appear inside this line.
                sb.AppendFormatSafe("BoardFiducialInfo: {0}, ", BoardFiducialInfo);
                sb.AppendFormatSafe("StencilFiducialInfo: {0}, ", StencilFiducialInfo);
                // The offsets are logged even when DefinedOnBoard is true; the summary does not
                // check which applies.
                sb.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                sb.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                // The four flags are independent bools; nothing here checks that they make sense
                // together.
                sb.AppendFormatSafe("PrintOnly: {0}, ", PrintOnly);
                sb.AppendFormatSafe("DefinedOnBoard: {0}, ", DefinedOnBoard);
                sb.AppendFormatSafe("PanelFiducial: {0}, ", PanelFiducial);
                sb.AppendFormatSafe("ComponentFiducial: {0}, ", ComponentFiducial);
            }
            catch
            {
            }

            // Ends with a trailing ", ".
            return sb.ToString();
        }
    } // class
} // namespace
