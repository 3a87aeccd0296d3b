/*
 * Groups line control data, optimizer data and production data under one named contract. ToString
 * includes LineControlData and ProductionData through their own text, but not OptimizerData, so
 * optimizer contents never appear in the output.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Object container for line control data and production data.
    /// </summary>
    [DataContract(Name = "ProductionDataManager", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProductionDataManager : NamedObjectBase
    {
        #region LineControlData

        [DataMember]
        public LineControlData LineControlData { get; set; }

        #endregion LineControlData

        #region OptimizerData

        [DataMember]
        public OptimizerData OptimizerData { get; set; }

        #endregion OptimizerData

        #region ProductionData

        /// <summary>
        /// Order 18 writes this after the two unordered members, and a message that lacks it leaves
        /// the property null.
        /// </summary>
        [DataMember(Order = 18)]
        public ProductionData ProductionData { get; set; }

        #endregion ProductionData

        #region ToString

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Exceptions are swallowed, including any from the nested objects' ToString, so a
            // failure partway through returns the text built so far.
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("LineControlData: {0}, ", this.LineControlData);
                stringBuilder.AppendFormatSafe("ProductionData: {0}, ", this.ProductionData);
            }
            catch
            {
            }

            return stringBuilder.ToString();
        }

        #endregion ToString
    }
}
