/*
 * Returns a list of ExternalControlResult entries for an extended packaging-unit control-status
 * request. The class only holds that list and renders it for logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetPackagingUnitControlStatusExtendedResponse
    {
        /// <summary>
        /// One entry per control result. There is no initializer, so readers must expect null when
        /// the service or the serializer has not set it.
        /// </summary>
        [DataMember]
        public List<ExternalControlResult> ExternalControlResults { get; set; }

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

            // The catch-all keeps ToString from throwing: on any error it returns what was built
            // so far, here at most nothing.
            try
            {
                ret.AppendFormatSafe("ExternalControlResults: '{0}', ", ExternalControlResults.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
    }
}
