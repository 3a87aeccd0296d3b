/*
 * Gantry is a data contract that groups one gantry's locations, static cameras and support pin
 * pickers with its sub id, maximum head count and station position id. ToString turns the object
 * into a comma-separated diagnostic line and logs each list through the Log helper.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Gantry : NonServerObjectBase
    {
        /// <summary>
        /// The lists have no initializer, so each is null unless the sender supplies it.
        /// </summary>
        [DataMember]
        public List <Location> Locations { get; set; }
        [DataMember]
        public List <StaticCamera> StaticCameras { get; set; }
        [DataMember]
        public int SubID { get; set; }
        [DataMember]
        public int MaxHeadCount { get; set; }
        /// <summary>
        /// Ordered members follow the unordered ones, which DataContractSerializer writes
        /// alphabetically: Locations, MaxHeadCount, StaticCameras and SubID come first, then this
        /// member (3) and SupportPinPickers (9).
        /// </summary>
        [DataMember(Order = 3)]
        public int StationPositionId { get; set; }
        [DataMember(Order = 9)]
        public List <StaticSupportPinPicker> SupportPinPickers { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("Locations: {0}, ", Locations.Log());
                builder.AppendFormatSafe("StaticCameras: {0}, ", StaticCameras.Log());
                builder.AppendFormatSafe("SubID: {0}, ", SubID);
                builder.AppendFormatSafe("MaxHeadCount: {0}, ", MaxHeadCount);
                builder.AppendFormatSafe("StationPositionId: {0}, ", StationPositionId);
                builder.AppendFormatSafe("SupportPinPickers: {0}, ", SupportPinPickers.Log());
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
