/*
 * Groups a list of GlueDot entries with an inspection flag and logs both after the base text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "GlueHandlingInfo", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]   
    public partial class GlueHandlingInfo : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        [DataMember]
        public bool DoInspection { get; set; }

        /// <summary>
        /// Each GlueDot also carries its own Inspect flag, and nothing in this type combines the
        /// two flags.
        /// </summary>
        [DataMember]
        public List<GlueDot> GlueDots { get; set; }

        /// <summary>
        /// The dot list goes through Log(), so the content of each entry appears in the text. A
        /// throw from any step ends the text at that point.
        /// </summary>
        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("{0}, ", base.ToString());
                log.AppendFormatSafe("DoInspection: {0}, ", DoInspection);
                log.AppendFormatSafe("GlueDots: {0}, ", GlueDots.Log());
            }
            catch { }
            return log.ToString();
        }
    }
}
