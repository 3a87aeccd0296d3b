namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] Areas for height measurements with the height measurement system
    /// <para>
    /// [de] Definition von Messbereichen für die Höhenmessung
    /// </para>
    /// </summary>
    [DataContract(Name = "HeightMeasuringAreas", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class HeightMeasuringAreas : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// [en] Height measurement areas
        /// <para>
        /// [de] Typ von Höhenmesssystemareal
        /// </para>
        /// </summary>
        [DataMember]
        public System.Int32 HeightMeasuringAreaType_Int { get; set; }

        /// <summary>
        /// [en] Grid of the height measurement system for the definition of partial areas within the entire substrate
        /// <para>
        /// [de] Raster des Höhenmesssystems für die Definition von Teilflächen innerhalb des gesamten Substrats
        /// </para>
        /// </summary>
        [DataMember]
        public HeightMeasuringAreaGrid AreaGrid { get; set; }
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
            // The nested AreaGrid is written through its own ToString, so its fields appear inline
            // inside this object's text.
            var str = new System.Text.StringBuilder();
            try
            {
                // An exception at any step ends the dump silently and returns the text built so
                // far.
                str.AppendFormatSafe("{0}, ", base.ToString());
                str.AppendFormatSafe("HeightMeasuringAreaType_Int: {0}, ", this.HeightMeasuringAreaType_Int);
                // A null AreaGrid is passed to the format call as is, so the label is written with
                // whatever the formatter produces for null.
                str.AppendFormatSafe("AreaGrid: {0}, ", this.AreaGrid);
            }
            catch
            {
            }
            return str.ToString();
        }
        #endregion Methods
    }
}
