/*
 * Bundles the acceptance limits for a fiducial barcode: a minimum length, a maximum length and a
 * nested text condition. They are serialized as a data contract and dumped by ToString.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Text;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Utilities;


    #region FiducialBarcodeCondition
    [DataContract(Name = "FiducialBarcodeCondition", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FiducialBarcodeCondition : NonServerObjectBase
    {
            /// <summary>
            /// MinLength and MaxLength are independent ints. Nothing ensures MinLength &lt;=
            /// MaxLength, so a pair such as 10 and 5 is kept as set.
            /// </summary>
            [DataMember]
            public System.Int32 MinLength
            {
                get;
                set;
            }

            [DataMember]
            public System.Int32 MaxLength
            {
                get;
                set;
            }

            /// <summary>
            /// Null until assigned or deserialized. ToString formats it through the nested object's
            /// own ToString.
            /// </summary>
            [DataMember]
            public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText Text
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// An exception from any step leaves out the later pairs, but the text so far is returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("MinLength: {0}, ", MinLength);
                result.AppendFormatSafe("MaxLength: {0}, ", MaxLength);
                result.AppendFormatSafe("Text: {0}, ", Text);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }

    #endregion // FiducialBarcodeCondition
}
