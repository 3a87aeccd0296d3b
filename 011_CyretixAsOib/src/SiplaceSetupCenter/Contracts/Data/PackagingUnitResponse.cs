/*
 * Carries a list of packaging unit results as a data contract and renders it for logs. The list
 * starts empty when the object is built with new.
 */
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://setupcenter.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PackagingUnitResponse
    {
        public PackagingUnitResponse()
        {
            Results = new List<PackagingUnitResult>();
        }

        /// <summary>
        /// PackagingUnitResult List
        /// </summary>
        [DataMember]
        public List<PackagingUnitResult> Results { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Any exception from Log or the format call is swallowed, so ToString returns
                // whatever was appended first, at worst an empty string.
                sb.AppendFormatSafe("Results: '{0}' ", Results.Log());
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
