/*
 * One filter entry of a barcode fiducial: start and stop strings plus an integer offset and
 * length. It is serialized as a data contract and shown by ToString.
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


    #region FiducialBarcodeFilter
    [DataContract(Name = "FiducialBarcodeFilter", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FiducialBarcodeFilter : NonServerObjectBase
    {
            /// <summary>
            /// These unordered members serialize alphabetically: Length, Offset, Start, Stop.
            /// </summary>
            [DataMember]
            public System.String Start
            {
                get;
                set;
            }

            [DataMember]
            public System.String Stop
            {
                get;
                set;
            }

            /// <summary>
            /// Offset and Length are plain ints with no range or sign check. Nothing in this class
            /// relates them to Start or Stop.
            /// </summary>
            [DataMember]
            public System.Int32 Offset
            {
                get;
                set;
            }

            [DataMember]
            public System.Int32 Length
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// Appends the four values in declaration order. A thrown exception ends the output early
        /// without escaping ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Start: {0}, ", Start);
                result.AppendFormatSafe("Stop: {0}, ", Stop);
                result.AppendFormatSafe("Offset: {0}, ", Offset);
                result.AppendFormatSafe("Length: {0}, ", Length);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }
    #endregion // FiducialBarcodeFilter
}
