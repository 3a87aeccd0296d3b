/*
 * Defines the ParameterSetBoardStop data contract, a flat set of board-stop timing and flag values
 * with no nested objects. Its members carry no Order, so they serialize after the base class's
 * members, in alphabetical order. ToString joins the base text and all five values into one
 * comma-separated line.
 */
using System;
using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContractAttribute(Name = "ParameterSetBoardStop", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetBoardStop : NonServerObjectBase
    {
        [DataMember]
        public Double BoardStopRetractDelay { get; set; }

        [DataMember]
        public Boolean BoardStopXFiducialAdjust { get; set; }

        /// <summary>
        /// This is carried as a raw Int32, and no range is enforced here.
        /// </summary>
        [DataMember]
        public Int32 DualSpeed_Int { get; set; }

        [DataMember]
        public Double DelayTime { get; set; }

        [DataMember]
        public Double RightFeedDelay { get; set; }


        public override string ToString()
        {
			StringBuilder sb = new StringBuilder();
			// If any append throws, the partial text is returned.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("BoardStopRetractDelay: {0}, ", this.BoardStopRetractDelay);
				sb.AppendFormatSafe("BoardStopXFiducialAdjust: {0}, ", this.BoardStopXFiducialAdjust);
				sb.AppendFormatSafe("DualSpeed_Int: {0}, ", this.DualSpeed_Int);
				sb.AppendFormatSafe("DelayTime: {0}, ", this.DelayTime);
				sb.AppendFormatSafe("RightFeedDelay: {0}, ", this.RightFeedDelay);
			}
			catch
			{ /* Eat all exceptions inside Log() methods */ }

			return sb.ToString();
        }
    }
}
