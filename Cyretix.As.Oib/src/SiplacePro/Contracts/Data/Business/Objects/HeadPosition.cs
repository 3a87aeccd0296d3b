/*
 * HeadPosition is a data contract for head position settings: nominal head height, clearance, park
 * positions, wait position, a sub id, a global setting id and spatial cubes held both as a list
 * and as dictionaries. The Types alias binds the enum members to the Business.Types namespace.
 * Obsolete enum-typed members sit beside int-typed ones. ToString writes only the scalar members
 * and leaves out the cube list and dictionaries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Types = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class HeadPosition : NonServerObjectBase
    {
        [DataMember]
        public double NominalHeadHeight { get; set; }
        [DataMember]
        public double COClearance { get; set; }
        [DataMember]
        public double ParkPosition { get; set; }
        [DataMember]
        public double ParkPosMin1Segment { get; set; }
        [DataMember]
        public double WaitPositionX { get; set; }
        [DataMember]
        public double WaitPositionY { get; set; }
        [DataMember]
        public List <SpatialCube> SpatialCubes { get; set; }
        /// <summary>
        /// SubId and GlobalHeadPositionId share Order 2 and serialize alphabetically,
        /// GlobalHeadPositionId first, after all unordered members.
        /// </summary>
        [DataMember(Order = 2)]
        public int SubId { get; set; }
        [DataMember(Order = 2)]
        [System.Obsolete]
        public Types.GlobalHeadPositionSettingId GlobalHeadPositionId { get; set; }
        [DataMember(Order = 9)]
        [System.Obsolete]
        public System.Collections.Generic.Dictionary <System.Collections.Generic.KeyValuePair <Types.StaticSupportPinPickerTypeTravelRangeSelector, Types.StaticTableTravelRangeSelector>, SpatialCube> SpatialCubes2 { get; set; }
        [DataMember(Order = 16)]
        public int GlobalHeadPositionId_Int { get; set; }
        /// <summary>
        /// Keys are KeyValuePair&lt;int,int&gt; values compared member by member, so (1,2) and
        /// (2,1) are separate entries and the order within the pair matters.
        /// </summary>
        [DataMember(Order = 16)]
        public System.Collections.Generic.Dictionary <System.Collections.Generic.KeyValuePair <int, int>, SpatialCube> SpatialCubes2_Int { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // An exception in any append is swallowed and the partial text is returned.
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("NominalHeadHeight: {0}, ", NominalHeadHeight);
                builder.AppendFormatSafe("COClearance: {0}, ", COClearance);
                builder.AppendFormatSafe("ParkPosition: {0}, ", ParkPosition);
                builder.AppendFormatSafe("ParkPosMin1Segment: {0}, ", ParkPosMin1Segment);
                builder.AppendFormatSafe("WaitPositionX: {0}, ", WaitPositionX);
                builder.AppendFormatSafe("WaitPositionY: {0}, ", WaitPositionY);
                builder.AppendFormatSafe("SubId: {0}, ", SubId);
                builder.AppendFormatSafe("GlobalHeadPositionId_Int: {0}, ", GlobalHeadPositionId_Int);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
