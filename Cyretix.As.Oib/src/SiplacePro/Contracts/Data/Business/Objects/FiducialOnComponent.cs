/*
 * Carries a single 64-bit fiducial type value for a fiducial placed on a component. It is
 * serialized as a data contract, and ToString appends it to the base text.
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


    #region FiducialOnComponent
    [DataContract(Name = "FiducialOnComponent", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FiducialOnComponent : NonServerObjectBase
    {
            /// <summary>
            /// As the only own member, it comes after the inherited base members in the serialized
            /// data. If it is missing from incoming data, it stays 0.
            /// </summary>
            [DataMember(Order = 26)]
            public System.Int64 FiducialType_Long
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// An exception is swallowed, and whatever text has been built is returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("FiducialType_Long: {0}, ", FiducialType_Long);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }
    #endregion // FiducialOnComponent
}
