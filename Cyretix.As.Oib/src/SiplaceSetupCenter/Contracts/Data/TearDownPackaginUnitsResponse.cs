/*
 * Carries one packaging unit result back from a teardown request.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class TearDownPackaginUnitsResponse
    { 
        [DataMember()]
        public PackagingUnitResult PackagingUnitResult { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                // The result is formatted by its own ToString, since it goes straight to
                // AppendFormatSafe without Log.
                buffer.AppendFormatSafe("PackagingUnitResult: '{0}', ", this.PackagingUnitResult);
            }
            catch { }
            return buffer.ToString();
        }
    }
}
