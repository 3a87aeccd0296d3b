/*
 * Lists the packaging unit UIDs to tear down in one request; ToString logs the list through the
 * Log helper.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class TearDownPackaginUnitsRequest
    {
        /// <summary>
        /// The empty default exists only for objects built in code, because deserialization does
        /// not run initializers.
        /// </summary>
        [DataMember()]
        public List<string> PackagingUnitUIDs { get; set; } = new List<string>();

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("PackagingUnitUIDs: '{0}', ", this.PackagingUnitUIDs.Log());
            }
            catch { }
            return buffer.ToString();
        }
    }
}
