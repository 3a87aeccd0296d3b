/*
 * Extends FeederLocation with division, level, tower and station track numbers as serialized
 * members. Only Division is marked IsRequired, so DataContractSerializer rejects an incoming
 * message without it. A missing Level, Tower or StationTrack simply stays 0. ToString appends
 * these four members after the base class text.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Name = "ComponentLocation", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ComponentLocation : FeederLocation
    {
        /// <summary>
        /// If the Division element is missing, deserialization throws SerializationException.
        /// </summary>
        [DataMember(Name = "Division", IsRequired = true)]
        public int Division
        {
            get;
            set;
        }

        [DataMember(Name = "Level", IsRequired = false)]
        public int Level
        {
            get;
            set;
        }

        [DataMember(Name = "Tower", IsRequired = false)]
        public int Tower
        {
            get;
            set;
        }

        [DataMember(Name = "StationTrack", IsRequired = false)]
        public int StationTrack
        {
            get;
            set;
        }


        /// <summary>
        /// Techman representation of object.
        /// </summary>
        /// <returns>Techman print output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // The base text comes first, and the leading comma in the next line separates it
                // from Division.
                sb.Append(base.ToString());
                sb.AppendFormatSafe(", Division: '{0}', ", this.Division);
                sb.AppendFormatSafe(" Level: '{0}', ", this.Level);
                sb.AppendFormatSafe(" Tower: '{0}', ", this.Tower);
                sb.AppendFormatSafe(" StationTrack: '{0}', ", this.StationTrack);
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
