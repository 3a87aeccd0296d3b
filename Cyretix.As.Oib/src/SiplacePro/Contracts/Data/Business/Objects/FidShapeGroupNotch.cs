/*
 * Holds a notch's length, depth and radius as doubles in a data contract. ToString appends them
 * after the base text.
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


    #region FidShapeGroupNotch
    [DataContract(Name = "FidShapeGroupNotch", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FidShapeGroupNotch : NonServerObjectBase
    {
            /// <summary>
            /// No member has an Order, so they serialize alphabetically as Depth, Length, Radius.
            /// No unit or range is checked here.
            /// </summary>
            [DataMember]
            public System.Double Length
            {
                get;
                set;
            }

            [DataMember]
            public System.Double Depth
            {
                get;
                set;
            }

            [DataMember]
            public System.Double Radius
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// Builds the text in declaration order. Any exception is swallowed, and the partial text
        /// is returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Length: {0}, ", Length);
                result.AppendFormatSafe("Depth: {0}, ", Depth);
                result.AppendFormatSafe("Radius: {0}, ", Radius);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }
    #endregion // FidShapeGroupNotch
}
