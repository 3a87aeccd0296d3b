/*
 * Holds one stopper's X position and its active and reverse flags as a data contract. ToString
 * prints them after the base class text, ignoring exceptions.
 */
#pragma warning disable 1591

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{

    [System.Runtime.Serialization.DataContractAttribute(Name="StopperInfo", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StopperInfo : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PositionX
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        {
            get;
            set;
        }

        /// <summary>
        /// Order 7 puts ReverseStopper after the unordered IsActive and PositionX. A payload
        /// without this element leaves it at false, the bool default, because the serializer
        /// assigns nothing to it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        public bool ReverseStopper
        {
            get;
            set;
        }

        public override string ToString()
        {
            // The StringBuilder is created before the try, so an append that fails still returns
            // whatever text was built up to that point.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("PositionX: {0}, ", PositionX);
                sb.AppendFormatSafe("IsActive: {0}, ", IsActive);
                sb.AppendFormatSafe("ReverseStopper: {0}, ", ReverseStopper);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}

#pragma warning restore 1591
