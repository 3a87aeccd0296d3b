namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] Definition of a line slot in a line section
    /// <para>
    /// [de] Definition einer Linienzeile innerhalb der Liniensektion
    /// </para>
    /// </summary>
    [DataContract(Name = "LineSlot", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LineSlot : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// [en] List of objects sorted by their Y-axis socket positions
        /// <para>
        /// [de] Liste von Objekten, sortiert nach ihren Y-Achse-Sockelpositionen
        /// </para>
        /// </summary>
        [DataMember]
        public List<LineDevice> LineDevices { get; set; }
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
            // Only the device list is dumped beyond the base fields.
            var str = new System.Text.StringBuilder();
            try
            {
                // Any exception during the dump returns the text built so far, and the error is
                // not reported.
                str.AppendFormatSafe("{0}, ", base.ToString());
                // Devices are logged in list order. The Y-position sorting described on the
                // property is not checked here.
                str.AppendFormatSafe("LineDevices: {0}, ", this.LineDevices.Log());
            }
            catch
            {
            }
            return str.ToString();
        }
        #endregion Methods
    }
}
