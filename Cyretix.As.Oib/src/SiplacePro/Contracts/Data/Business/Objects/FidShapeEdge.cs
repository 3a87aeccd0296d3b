/*
 * Carries the settings of one edge fiducial: a brightness flag, a name, a size along X and its
 * tolerance. They are exchanged as a data contract and echoed by ToString after the base text.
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


    #region FidShapeEdge
    [DataContract(Name = "FidShapeEdge", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FidShapeEdge : NonServerObjectBase
    {
            /// <summary>
            /// None of the four members has an Order, so the serialized order is alphabetical
            /// rather than declaration order: FeatureIsBright, Name, SizeTolX, SizeX.
            /// </summary>
            [DataMember]
            public System.Boolean FeatureIsBright
            {
                get;
                set;
            }

            [DataMember]
            public System.String Name
            {
                get;
                set;
            }

            [DataMember]
            public System.Double SizeX
            {
                get;
                set;
            }

            /// <summary>
            /// No link to SizeX is enforced, so a negative tolerance, or one larger than the size,
            /// is stored unchanged.
            /// </summary>
            [DataMember]
            public System.Double SizeTolX
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// The pairs follow declaration order, not serialized order. Any exception ends the output
        /// early, but the text built so far is still returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
                result.AppendFormatSafe("Name: {0}, ", Name);
                result.AppendFormatSafe("SizeX: {0}, ", SizeX);
                result.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }
    #endregion // FidShapeEdge
}
