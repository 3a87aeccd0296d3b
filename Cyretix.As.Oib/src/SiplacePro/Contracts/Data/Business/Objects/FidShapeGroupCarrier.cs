/*
 * Describes a carrier fiducial as a diameter with its tolerance, a number of edges and a starting
 * angle. They are exchanged as a data contract and listed by ToString.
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


    #region FidShapeGroupCarrier
    [DataContract(Name = "FidShapeGroupCarrier", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FidShapeGroupCarrier : NonServerObjectBase
    {
            [DataMember]
            public System.Double Diameter
            {
                get;
                set;
            }

            [DataMember]
            public System.Double DiameterTol
            {
                get;
                set;
            }

            /// <summary>
            /// Stored exactly as given, and nothing here rejects zero or negative edge counts.
            /// </summary>
            [DataMember]
            public System.Int32 NumberOfEdges
            {
                get;
                set;
            }

            /// <summary>
            /// Order 28 puts StartingAngle after the three unordered members Diameter, DiameterTol
            /// and NumberOfEdges. When incoming data lacks it, it stays 0.0.
            /// </summary>
            [DataMember(Order = 28)]
            public System.Double StartingAngle
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// Appends the base text and the four values in declaration order. An exception stops the
        /// appending and returns whatever has been built.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Diameter: {0}, ", Diameter);
                result.AppendFormatSafe("DiameterTol: {0}, ", DiameterTol);
                result.AppendFormatSafe("NumberOfEdges: {0}, ", NumberOfEdges);
                result.AppendFormatSafe("StartingAngle: {0}, ", StartingAngle);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }
    #endregion // FidShapeGroupCarrier

}
