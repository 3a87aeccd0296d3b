/*
 * A serializable feature object that wraps a VisionSystemBarcode and shows it in a ToString log
 * line after the base object's text.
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
    /// Its single member has no Order, so the serializer writes it after any members inherited from
    /// the base contract.
    /// </summary>
    [DataContract(Name = "BarcodeFeature", Namespace = "http://www.placement-data.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class BarcodeFeature : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the vision system barcode.
        /// </summary>
        /// <value>The vision system barcode.</value>
        [DataMember]
        public VisionSystemBarcode VisionSystemBarcode { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Exceptions raised while appending are swallowed, so the result may stop after the
            // base text.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("VisionSystemBarcode: {0}, ", VisionSystemBarcode);
            }
            catch { }
            return sb.ToString();
        }
    }
}
