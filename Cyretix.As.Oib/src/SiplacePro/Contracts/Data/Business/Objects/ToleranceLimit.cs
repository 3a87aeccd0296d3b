/*
 * Data contract for a tolerance limit given either as one symmetrical value or as separate upper
 * and lower values, with IsSymetrical marking the intended form. ToString writes the flag and all
 * three values, whichever form is chosen.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "ToleranceLimit", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ToleranceLimit : NonServerObjectBase
    {
        /// <summary>
        /// All three doubles are stored regardless of the flag; nothing here checks that the unused
        /// ones are zero or that the lower value is below the upper.
        /// </summary>
        [DataMember]
        public bool IsSymetrical { get; set; }
        [DataMember]
        public double SymmetricalTolerance { get; set; }
        [DataMember]
        public double UpperTolerance { get; set; }
        [DataMember]
        public double LowerTolerance { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("IsSymetrical: {0}, ", this.IsSymetrical);
                builder.AppendFormatSafe("SymmetricalTolerance: {0}, ", this.SymmetricalTolerance);
                builder.AppendFormatSafe("UpperTolerance: {0}, ", this.UpperTolerance);
                builder.AppendFormatSafe("LowerTolerance: {0}, ", this.LowerTolerance);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
