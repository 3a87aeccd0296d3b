/*
 * Represents a stop edge as a data contract holding a SubID and an ordered list of StopperInfo
 * entries. ToString appends both after the base class text and ignores any exception while doing
 * so.
 */
#pragma warning disable 1591

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{

    [System.Runtime.Serialization.DataContractAttribute(Name="StopEdge", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StopEdge : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubID
        {
            get;
            set;
        }

        /// <summary>
        /// The list has no initializer, so it is null until assigned or deserialized. The
        /// serializer keeps its entries in list order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<StopperInfo> StopperInfos
        {
            get;
            set;
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("SubID: {0}, ", SubID);
                sb.AppendFormatSafe("StopperInfos: {0}, ", StopperInfos.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}

#pragma warning restore 1591
