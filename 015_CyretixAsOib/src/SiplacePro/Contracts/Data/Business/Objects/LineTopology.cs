namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// [en] The container class for level Line that contains all line sections of a SIPLACE Pro Topology. Configures read from the machine contain a LineTopology object.
    /// <para>
    /// [de] Die Containerklasse für die Strukturstufe Linie mit allen Liniensektionen einer SIPLACE Pro-Struktur. Beim Einlesen von Konfigurationen wird in diesem Objekt die Linie der Maschine angelegt.
    /// </para>
    /// </summary>
    [DataContract(Name = "LineTopology", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LineTopology : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// This is the root of the line layout: sections contain slots, which contain devices.
        /// </summary>
        [DataMember]
        public List<LineSection> LineSections { get; set; }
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
            // Dumping the topology walks every section, slot and device, so a full line can
            // produce a very long log line.
            var str = new System.Text.StringBuilder();
            try
            {
                // If any nested dump throws, the empty catch returns only the part written before
                // the failure.
                str.AppendFormatSafe("{0}, ", base.ToString());
                str.AppendFormatSafe("LineSections: {0}, ", this.LineSections.Log());
            }
            catch
            {
            }
            return str.ToString();
        }
        #endregion Methods
    }
}
