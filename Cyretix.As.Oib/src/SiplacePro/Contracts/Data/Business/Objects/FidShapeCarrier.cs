/*
 * Groups two nested fiducial shape parts, a carrier and a notch, into one data contract. ToString
 * renders both after the base text. Neither object is created here, so each is null until it is
 * set or received.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System.Text;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.Common.Utilities;


    #region FidShapeCarrier
    [DataContract(Name = "FidShapeCarrier", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FidShapeCarrier : NonServerObjectBase
    {
            /// <summary>
            /// Neither member has an Order, so they serialize alphabetically, with Carrier before
            /// Notch.
            /// </summary>
            [DataMember]
            public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupCarrier Carrier
            {
                get;
                set;
            }

            [DataMember]
            public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupNotch Notch
            {
                get;
                set;
            }

        #region ObjectImplementation

        /// <summary>
        /// Each nested object is formatted through its own ToString. An exception part way through
        /// stops the appending, and the partial text is still returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            try
            {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Carrier: {0}, ", this.Carrier);
                result.AppendFormatSafe("Notch: {0}, ", Notch);
            }
            catch { }

            return result.ToString();
        }

        #endregion // ObjectImplementation
    }
    #endregion // FidShapeCarrier
}
