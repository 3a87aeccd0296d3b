/*
 * Data contract for a tape reserve that adds only a tape pitch to its base type IReserve; ToString
 * appends the pitch after the base text.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TapeReserve", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TapeReserve : IReserve
    {
        [DataMember]
        public int TapePitch { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // An exception while appending is swallowed, so the result may stop after the base
            // text.
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("TapePitch: {0}, ", this.TapePitch);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
