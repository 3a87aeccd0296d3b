/*
 * A grid of one panel with row and column counts, plus per-cell omit flags and names keyed by
 * integer pairs.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class PanelMatrix : NonServerObjectBase
    {
        public int Rows { get; set; }

        public int Columns { get; set; }

        public Panel Panel { get; set; }

        /// <summary>
        /// Index of this panel in its parent matrix in the column.
        /// </summary>
        public int PanelMatrixColumn { get; private set; }

        /// <summary>
        /// A KeyValuePair key has no plain string form for a JSON property name, so a dedicated
        /// converter handles this dictionary.
        /// </summary>
        [JsonConverter(typeof(DictionaryKeyMatrixValueBoolConverter))]
        public Dictionary<KeyValuePair<int, int>, bool> OmittedPanels { get; set; }

        /// <summary>
        /// Uses the same pair keys with string values, hence the string-valued counterpart
        /// converter.
        /// </summary>
        [JsonConverter(typeof(DictionaryKeyMatrixValueStringConverter))]
        public Dictionary<KeyValuePair<int, int>, string> PanelNames { get; set; }
    }
}
