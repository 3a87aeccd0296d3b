/*
 * A serializable wrapper that carries a single DipAreaAdjustableDepth description and writes it
 * into a log line after the base object's text.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// The contract Name and Namespace identify this type to the data contract serializer, so they
    /// must match on both ends of an exchange.
    /// </summary>
    [DataContract(Name = "AutomaticallyAdjustableDipDepthPlate", Namespace = "http://www.placement-data.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class AutomaticallyAdjustableDipDepthPlate : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the fully described adjustable dip area.
        /// </summary>
        /// <value>
        /// The adjustable dip area.
        /// </value>
        [DataMember]
        public DipAreaAdjustableDepth AdjustableDipArea { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // A failure while appending the nested area is swallowed, which can leave only the
            // base text in the returned string.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("AdjustableDipArea: {0}, ", AdjustableDipArea);
            }
            catch { }
            return sb.ToString();
        }
    }
}
