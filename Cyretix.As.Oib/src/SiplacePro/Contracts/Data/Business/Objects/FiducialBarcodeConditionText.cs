/*
 * Pairs a type string with a pattern string for a barcode text condition. Both are stored and
 * serialized verbatim, with no parsing or checking here.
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


    #region FiducialBarcodeConditionText
    [DataContract(Name = "FiducialBarcodeConditionText", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FiducialBarcodeConditionText : NonServerObjectBase
    {
            /// <summary>
            /// The two unordered members serialize alphabetically, so Pattern comes before Type.
            /// </summary>
            [DataMember]
            public System.String Type
            {
                get;
                set;
            }

            [DataMember]
            public System.String Pattern
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// Writes Type then Pattern after the base text. Any exception is swallowed, and the
        /// partial text is returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Type: {0}, ", Type);
                result.AppendFormatSafe("Pattern: {0}, ", Pattern);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }

    #endregion // FiducialBarcodeConditionText
}
