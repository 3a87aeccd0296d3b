/*
 * Describes a type of attachable head: geometry, park heights, force and inertia limits, segments,
 * and the nozzle, camera and nozzle-changer types it accepts. Older members typed with enums and
 * ResourceIDs lists are marked obsolete but remain contract members. Int-based versions with Order
 * 16 sit beside them as separate properties, so a writer must fill whichever set the reader uses.
 * Unlike the other contracts here, it derives from StaticObjectBase.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace =
          "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/",
        Name = "AttachableHeadType")]
    public class AttachableHeadType : StaticObjectBase
    {
        [DataMember]
        [Obsolete]
        public HeadFunctionPrinciple FunctionPrinciple { get; set; }

        /// <summary>
        /// The initializer gives an empty list only when the object is built with new.
        /// DataContractSerializer creates objects without running constructors or initializers, so
        /// a list missing from the payload is null after deserialization.
        /// </summary>
        [DataMember]
        [Obsolete]
        public List<ResourceIDs> AllowedNozzleTypes { get; set; } = new List<ResourceIDs>();

        [DataMember]
        [Obsolete]
        public List<ResourceIDs> AllowedCameraTypes { get; set; } = new List<ResourceIDs>();

        [DataMember]
        [Obsolete]
        public List<ResourceIDs> AllowedNozzleChangerTypes { get; set; } = new List<ResourceIDs>();

        [DataMember]
        [Obsolete]
        public HeadType ID { get; set; }

        /// <summary>
        /// A plain count; nothing here ties it to the number of entries in ActiveSegments or
        /// StaticSegments.
        /// </summary>
        [DataMember]
        public int CountSegments { get; set; }

        [DataMember]
        public double Radius { get; set; }

        [DataMember]
        public double MaxDiagonal { get; set; }

        [DataMember]
        public Dictionary<int, ActiveSegment> ActiveSegments { get; set; }

        [DataMember]
        public double NormalParkPosZ { get; set; }

        [DataMember]
        public double ParkPosMin1SegmentZ { get; set; }

        /// <summary>
        /// Keys are doubles, so a lookup needs an exactly equal key: a key computed as 0.1 + 0.2
        /// won't find an entry stored under 0.3.
        /// </summary>
        [DataMember]
        public Dictionary<double, double> HeadGeomRestrictions { get; set; }

        [DataMember(Order = 2)]
        public List<StaticSegment> StaticSegments { get; set; }

        [DataMember(Order = 2)]
        public NozzleAcceleration MaxNozzleAcceleration { get; set; }

        [DataMember(Order = 9)]
        public double MaximumPlacementForce { get; set; }

        [DataMember(Order = 14)]
        public int PrecisionCapabilities { get; set; }

        /// <summary>
        /// Each new instance gets its own empty list, so adding to one head type's list leaves
        /// every other instance unchanged.
        /// </summary>
        [DataMember(Order = 16)]
        public List<int> AllowedNozzleTypes_Int { get; set; } = new List<int>();

        [DataMember(Order = 16)]
        public List<int> AllowedCameraTypes_Int { get; set; } = new List<int>();

        [DataMember(Order = 16)]
        public List<int> AllowedNozzleChangerTypes_Int { get; set; } = new List<int>();

        [DataMember(Order = 16)]
        public int FunctionPrinciple_Int { get; set; }

        [DataMember(Order = 16)]
        public int ID_Int { get; set; }

        [DataMember(Order = 24)]
        public double MaximumMomentOfInertia { get; set; }

        /// <summary>
        /// The text covers the int-based members and the geometry and limit values but leaves out
        /// CountSegments, ActiveSegments and the obsolete members. Collections are cast to object
        /// before Log().
        /// </summary>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            try
            {

                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("FunctionPrinciple_Int: {0}, ", FunctionPrinciple_Int);
                result.AppendFormatSafe("ID_Int: {0}, ", ID_Int);
                result.AppendFormatSafe("Radius: {0}, ", Radius);
                result.AppendFormatSafe("MaxDiagonal: {0}, ", MaxDiagonal);
                result.AppendFormatSafe("AllowedNozzleTypes_Int: {0}, ", ((object)AllowedNozzleTypes_Int).Log());
                result.AppendFormatSafe("AllowedCameraTypes_Int: {0}, ", ((object)AllowedCameraTypes_Int).Log());
                result.AppendFormatSafe("AllowedNozzleChangerTypes_Int: {0}, ", ((object)AllowedNozzleChangerTypes_Int).Log());
                result.AppendFormatSafe("NormalParkPosZ: {0}, ", NormalParkPosZ);
                result.AppendFormatSafe("ParkPosMin1SegmentZ: {0}, ", ParkPosMin1SegmentZ);
                result.AppendFormatSafe("HeadGeomRestrictions: {0}, ", ((object)HeadGeomRestrictions).Log());
                result.AppendFormatSafe("StaticSegments: {0}, ", ((object)StaticSegments).Log());
                result.AppendFormatSafe("MaxNozzleAcceleration: {0}, ", MaxNozzleAcceleration);
                result.AppendFormatSafe("MaximumPlacementForce: {0}, ", MaximumPlacementForce);
                result.AppendFormatSafe("PrecisionCapabilities: {0}, ", PrecisionCapabilities);
                result.AppendFormatSafe("MaximumMomentOfInertia: {0}, ", MaximumMomentOfInertia);
            }
            catch { }
            return result.ToString();
        }

    }

}
