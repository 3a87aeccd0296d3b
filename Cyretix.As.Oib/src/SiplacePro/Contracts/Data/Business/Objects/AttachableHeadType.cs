using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Static description of a head type: geometry, park positions and allowed resources, exchanged
    /// over the service contract.
    /// </summary>
    [DataContract(Name = "AttachableHeadType", Namespace = "http://www.placement-data.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class AttachableHeadType : StaticObjectBase
    {
        /// <summary>
        /// Obsolete enum members are still data members, so they stay on the wire for older peers;
        /// the _Int members below carry the same data as plain integers.
        /// </summary>
        [DataMember]
        [Obsolete]
        public HeadFunctionPrinciple FunctionPrinciple { get; set; }

        [DataMember]
        [Obsolete]
        public Types.HeadType ID { get; set; }

        [DataMember]
        public int CountSegments { get; set; }

        [DataMember]
        public double Radius { get; set; }

        [DataMember]
        public double MaxDiagonal { get; set; }

        /// <summary>
        /// The obsolete lists are initialised to empty, but deserialisation bypasses initialisers,
        /// so received objects may still hold null here.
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

        /// <summary>
        /// Las posiciones donde pueden estar los segmentos dinámicos
        /// </summary>
        [DataMember]
        public Dictionary<int, ActiveSegment> ActiveSegments { get; set; } 

        /// <summary>
        /// Gets or sets the normal park position Z.
        /// </summary>
        /// <value>
        /// The normal park position Z.
        /// </value>
        [DataMember]
        public double NormalParkPosZ { get; set; }

        /// <summary>
        /// Gets or sets the park position Z for Min1Segment.
        /// </summary>
        /// <value>
        /// The park position Z for Min1Segment.
        /// </value>
        [DataMember]
        public double ParkPosMin1SegmentZ { get; set; }

        /// <summary>
        /// restrictions for each head angle (counterclock) and matching head axis rotation
        /// </summary>
        [DataMember]
        public Dictionary<double, double> HeadGeomRestrictions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the static segments available on the head.
        /// </summary>
        /// <value>The static segments.</value>
        [DataMember(Order = 2)]
        public List<StaticSegment> StaticSegments { set; get; }

        /// <summary>
        /// Gets or sets the maximum nozzle acceleration.
        /// </summary>
        /// <value>
        /// The maximum nozzle acceleration.
        /// </value>
        [DataMember(Order = 2)]
        public NozzleAcceleration MaxNozzleAcceleration { get; set; }

        /// <summary>
        /// Gets or sets the maximum placement force.
        /// </summary>
        /// <value>
        /// The maximum placement force.
        /// </value>
        [DataMember(Order = 9)]
        public double MaximumPlacementForce { get; set; }

        /// <summary>
        /// Gets or sets the precision capabilities.
        /// </summary>
        /// <value>
        /// The precision capabilities.
        /// </value>
        [DataMember(Order = 14)]
        public int PrecisionCapabilities { get; set; }

        /// <summary>
        /// Integer forms of the obsolete enum-based members; only these are logged, so they are the
        /// values to keep current.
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

        /// <summary>
        /// Gets or sets the maximum moment of inertia.
        /// </summary>
        [DataMember(Order = 24)]
        public double MaximumMomentOfInertia { get; set; }

        /// <summary>
        /// Logs the integer forms rather than the obsolete enum members; a null dictionary or list
        /// can end logging early without an exception.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("FunctionPrinciple_Int: {0}, ", FunctionPrinciple_Int);
                sb.AppendFormatSafe("ID_Int: {0}, ", ID_Int);
                sb.AppendFormatSafe("Radius: {0}, ", Radius);
                sb.AppendFormatSafe("MaxDiagonal: {0}, ", MaxDiagonal);
                sb.AppendFormatSafe("AllowedNozzleTypes_Int: {0}, ", AllowedNozzleTypes_Int.Log());
                sb.AppendFormatSafe("AllowedCameraTypes_Int: {0}, ", AllowedCameraTypes_Int.Log());
                sb.AppendFormatSafe("AllowedNozzleChangerTypes_Int: {0}, ", AllowedNozzleChangerTypes_Int.Log());
                sb.AppendFormatSafe("NormalParkPosZ: {0}, ", NormalParkPosZ);
                sb.AppendFormatSafe("ParkPosMin1SegmentZ: {0}, ", ParkPosMin1SegmentZ);
                sb.AppendFormatSafe("HeadGeomRestrictions: {0}, ", HeadGeomRestrictions.Log());
                sb.AppendFormatSafe("StaticSegments: {0}, ", StaticSegments.Log());
                sb.AppendFormatSafe("MaxNozzleAcceleration: {0}, ", MaxNozzleAcceleration);
                sb.AppendFormatSafe("MaximumPlacementForce: {0}, ", MaximumPlacementForce);
                sb.AppendFormatSafe("PrecisionCapabilities: {0}, ", PrecisionCapabilities);
                sb.AppendFormatSafe("MaximumMomentOfInertia: {0}, ", MaximumMomentOfInertia);
            }
            catch { }
            return sb.ToString();
        }
    }
}
