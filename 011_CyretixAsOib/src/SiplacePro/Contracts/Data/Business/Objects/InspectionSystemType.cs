/*
 * Describes a static object with three sizes, a zero-point offset per axis, a map of numbered 3-D
 * draw points and an integer subclass value. It is serialized as a data contract and flattened to
 * a one-line summary by ToString. Unlike the other objects here it derives from StaticObjectBase,
 * and every member is an unordered DataMember, so the serializer writes them alphabetically after
 * the base-class members.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Friendships;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Support;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    

    [DataContract(Name = "InspectionSystemType", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class InspectionSystemType : StaticObjectBase
    {
        [DataMember]
        public double SizeX { get; set; }
        [DataMember]
        public double SizeY { get; set; }
        [DataMember]
        public double SizeZ { get; set; }
        [DataMember]
        public double OffsetZeroPointX { get; set; }
        [DataMember]
        public double OffsetZeroPointY { get; set; }
        [DataMember]
        public double OffsetZeroPointZ { get; set; }

        /// <summary>
        /// Keys are ints; nothing here checks that they are contiguous or start at any value, and
        /// the dictionary stays null unless assigned.
        /// </summary>
        [DataMember]
        public Dictionary<int, Point3d> DrawPoints { get; set; }
        [DataMember]
        public int Subclass_Int { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // If DrawPoints.Log() or any other call throws, the empty catch returns the partial
            // text built so far, for example ending after "OffsetZeroPointZ: ..., ".
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("SizeX: {0}, ", SizeX);
                sb.AppendFormatSafe("SizeY: {0}, ", SizeY);
                sb.AppendFormatSafe("SizeZ: {0}, ", SizeZ);
                sb.AppendFormatSafe("OffsetZeroPointX: {0}, ", OffsetZeroPointX);
                sb.AppendFormatSafe("OffsetZeroPointY: {0}, ", OffsetZeroPointY);
                sb.AppendFormatSafe("OffsetZeroPointZ: {0}, ", OffsetZeroPointZ);
                sb.AppendFormatSafe("DrawPoints: {0}, ", DrawPoints.Log());
                sb.AppendFormatSafe("Subclass_Int: {0}, ", Subclass_Int);
            }
            catch { }
            return sb.ToString();
        }
    }
}
