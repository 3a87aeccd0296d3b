namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] Grid of the height measurement system for the definition of partial areas within the entire substrate
    /// <para>
    /// [de] Raster des Höhenmesssystems für die Definition von Teilflächen innerhalb des gesamten Substrats
    /// </para>
    /// </summary>
    [DataContract(Name = "HeightMeasuringAreaGrid", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class HeightMeasuringAreaGrid : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// [en] X axis number of areas
        /// <para>
        /// [de] X-Achse Anzahl Areale
        /// </para>
        /// </summary>
        [DataMember]
        public System.Int32 AreaCountX { get; set; }

        /// <summary>
        /// [en] Y axis number of areas
        /// <para>
        /// [de] Y-Achse Anzahl Areale
        /// </para>
        /// </summary>
        [DataMember]
        public System.Int32 AreaCountY { get; set; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// [en] Convert to string representation
        /// <para>
        /// [de] Konvertiere zu Datentext-Repräsentation
        /// </para>
        /// </summary>
        /// <returns>
        /// [en] String representation of the object
        /// <para>
        /// [de] Datentext-Repräsentation des Objekts
        /// </para>
        /// </returns>
        public override string ToString()
        {
            // Uses the same "Label: value, " layout as the other contract objects, so log lines
            // from different types look alike.
            var str = new System.Text.StringBuilder();
            // A failure in the base dump leaves only what was appended before it, and the empty
            // catch hides the error from the caller.
            try
            {
                str.AppendFormatSafe("{0}, ", base.ToString());
                // AreaCountX and AreaCountY are logged as given. With 4 and 3, the grid describes
                // 12 partial areas, but nothing here checks for zero or negative counts.
                str.AppendFormatSafe("AreaCountX: {0}, ", this.AreaCountX);
                str.AppendFormatSafe("AreaCountY: {0}, ", this.AreaCountY);
            }
            catch
            {
            }
            return str.ToString();
        }
        #endregion Methods
    }
}
