using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Defines the GetMaterialReuseStatusRespose response message.
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetMaterialReuseStatusResponse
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
            StringBuilder ret = new StringBuilder();

            try
            {
                // Joined with + instead of a format call, so braces inside the logged data are
                // never read as format items.
                ret.Append("MaterialReuseResponseData: '" + this.MaterialReuseResponseData.Log() + "'");
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        /// <summary>
        /// Stores the material reuse response data.
        /// </summary>
        [DataMember]
        public List<MaterialReuseResponseData> MaterialReuseResponseData { get; set; } = new List<MaterialReuseResponseData>();
    }
}
