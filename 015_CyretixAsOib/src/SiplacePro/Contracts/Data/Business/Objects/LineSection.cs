namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] Definition of a line section
    /// <para>
    /// [de] Definition eines Liniensegments
    /// </para>
    /// </summary>
    [DataContract(Name = "LineSection", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LineSection : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// [en] Name of the line section
        /// <para>
        /// [de] Name des Liniensegments
        /// </para>
        /// </summary>
        [DataMember]
        public System.String Name { get; set; }

        /// <summary>
        /// [en] Optional description of the line section
        /// <para>
        /// [de] Optionale Beschreibung des Liniensegments
        /// </para>
        /// </summary>
        [DataMember]
        public System.String Description { get; set; }

        /// <summary>
        /// The slots of this section are serialized in list order, and that order is kept across
        /// the exchange.
        /// </summary>
        [DataMember]
        public List<LineSlot> LineSlots { get; set; }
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
            // The section's Name and Description are written before the nested slots.
            var str = new System.Text.StringBuilder();
            try
            {
                // The empty catch means a failing nested slot dump cuts the text short instead of
                // throwing.
                str.AppendFormatSafe("{0}, ", base.ToString());
                str.AppendFormatSafe("Name: {0}, ", this.Name);
                str.AppendFormatSafe("Description: {0}, ", this.Description);
                // Each slot in turn logs its devices, so the output grows with the number of slots
                // and devices in the section.
                str.AppendFormatSafe("LineSlots: {0}, ", this.LineSlots.Log());
            }
            catch
            {
            }
            return str.ToString();
        }
        #endregion Methods
    }
}
