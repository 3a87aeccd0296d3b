/*
 * A serializable barcode entry that holds a filter, the barcode string and a range end, with a
 * ToString that lists all three for logging.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Members without an Order are written first, in alphabetical order, and then the ordered
    /// members. After the base members, the wire sequence is therefore BarcodeRangeEnd, Filter,
    /// BarcodeString.
    /// </summary>
    [DataContract(Name = "Barcode", Namespace = "http://www.placement-data.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Barcode : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        /// <value>
        /// The filter.
        /// </value>
        [DataMember]
        public string Filter { get; set; }

        /// <summary>
        /// End of the barcode range
        /// </summary>
        [DataMember]
        public string BarcodeRangeEnd { get; set; }

        /// <summary>
        /// Gets or sets the barcode.
        /// </summary>
        /// <value>
        /// The barcode string.
        /// </value>
        [DataMember(Order = 4)]
        public string BarcodeString { get; set; }

        /// <summary>
        /// Builds one log line from the base text followed by Filter, BarcodeRangeEnd and
        /// BarcodeString, each followed by a comma and a space.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // If any append throws, the empty catch keeps the text built so far instead of letting
            // the exception propagate.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Filter: {0}, ", Filter);
                sb.AppendFormatSafe("BarcodeRangeEnd: {0}, ", BarcodeRangeEnd);
                sb.AppendFormatSafe("BarcodeString: {0}, ", BarcodeString);
            }
            catch { }
            return sb.ToString();
        }
    }
}
