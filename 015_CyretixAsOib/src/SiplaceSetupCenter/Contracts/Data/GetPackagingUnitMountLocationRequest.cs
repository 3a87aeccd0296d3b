/*
 * Lists the packaging units whose mount locations are requested and renders them for logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetPackagingUnitMountLocationRequest
    {
        /// <summary>
        /// Holds packaging unit objects rather than ids. It has no initializer, so it stays null
        /// unless set.
        /// </summary>
        [DataMember]
        public List<PackagingUnit> PackagingUnits { get; set; }

        #region To String

        /// <summary>
        /// <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            try
            {
                // Any error from Log or AppendFormatSafe is swallowed by the catch, which leaves
                // an empty result.
                ret.AppendFormatSafe("PackagingUnits: '{0}', ", PackagingUnits.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        #endregion
    }
}
