/*
 * Data contract for track information carrying a single Frozen flag on top of NonServerObjectBase;
 * ToString appends that flag after the base text.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TrackInformation", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TrackInformation : NonServerObjectBase
    {
        [DataMember]
        public bool Frozen { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // Exceptions while appending are dropped and the text built so far is returned.
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("Frozen: {0}, ", this.Frozen);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

}
