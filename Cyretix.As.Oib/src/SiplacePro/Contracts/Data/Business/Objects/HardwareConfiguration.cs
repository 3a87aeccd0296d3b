/*
 * HardwareConfiguration is a data contract holding a sub id and a station hardware configuration
 * type. The type is kept both as an obsolete enum and as StationHardwareConfigurationType_Int.
 * ToString writes the base text, the sub id and the int form.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class HardwareConfiguration : NonServerObjectBase
    {
        [DataMember]
        public int SubID { get; set; }
        [DataMember]
        [System.Obsolete]
        public Types.StationHardwareConfigurationType StationHardwareConfigurationType { get; set; }
        /// <summary>
        /// Nothing here keeps this value in step with the obsolete enum member; each is serialized
        /// as set.
        /// </summary>
        [DataMember(Order = 16)]
        public int StationHardwareConfigurationType_Int { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("SubID: {0}, ", SubID);
                builder.AppendFormatSafe("StationHardwareConfigurationType_Int: {0}, ", StationHardwareConfigurationType_Int);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
