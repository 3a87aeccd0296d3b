/*
 * Holds the settings for front/backside offset measurement: an enabled flag, a count of
 * measurements per wafer and a minimum share of valid measurements. They are exchanged as a data
 * contract and listed by ToString.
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


    #region FrontBacksideOffsetMeasurement
    [DataContract(Name = "FrontBacksideOffsetMeasurement", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FrontBacksideOffsetMeasurement : NonServerObjectBase
    {
            [DataMember]
            public System.Boolean Enabled
            {
                get;
                set;
            }

            /// <summary>
            /// A plain Int32 with no check, so zero or negative counts are stored as given.
            /// </summary>
            [DataMember]
            public System.Int32 MeasurementsPerWafer
            {
                get;
                set;
            }

            /// <summary>
            /// The scale is not fixed here and no range check is made. A value such as 150.0 or
            /// -1.0 is kept unchanged.
            /// </summary>
            [DataMember]
            public System.Double MinimumPercentageOfValidMeasurements
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// Appends the three values in declaration order after the base text. An exception is
        /// swallowed, and the partial text is returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Enabled: {0}, ", Enabled);
                result.AppendFormatSafe("MeasurementsPerWafer: {0}, ", MeasurementsPerWafer);
                result.AppendFormatSafe("MinimumPercentageOfValidMeasurements: {0}, ", MinimumPercentageOfValidMeasurements);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }

    #endregion // FrontBacksideOffsetMeasurement
}
