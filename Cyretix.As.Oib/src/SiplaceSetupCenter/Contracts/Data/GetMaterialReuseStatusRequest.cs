using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Defines the GetMaterialReuseStatus request message.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetMaterialReuseStatusRequest
    {
        // **************************************************************************
        // ****************************** ToString **********************************
        // **************************************************************************

        /// <summary>
        /// <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            // This class has no field other than the list declared below ToString.
            StringBuilder ret = new StringBuilder();

            try
            {
                // Joined with + instead of a format call, so braces inside the logged text are
                // never read as format items.
                ret.Append("MaterialReuseRequestDataList: '" + MaterialReuseRequestDataList.Log() + "'");
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        /// <summary>
        /// Stores the material reuse request data.
        /// </summary>
        [DataMember]
        public List<MaterialReuseRequestData> MaterialReuseRequestDataList { get; set; } = new List<MaterialReuseRequestData>();
    }
}
