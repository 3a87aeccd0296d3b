/*
 * Holds the display state of one Gerber layer: its visibility, its stacking order and a layer-type
 * reference stored as a long. An obsolete int view of that reference is kept for older clients.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "GerberLayerDisplaySetting", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]   
    public partial class GerberLayerDisplaySetting : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        [DataMember]
        public bool Visible { get; set; }

        /// <summary>
        /// Reads and writes GerberLayerTypeDisplaySetting_Long, so both members share one value.
        /// The getter narrows with an explicit cast, so a value outside the int range won't read
        /// back unchanged, while the setter widens without loss.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new GerberLayerTypeDisplaySetting_Long property instead.")]
        public int GerberLayerTypeDisplaySetting { get { return (int)GerberLayerTypeDisplaySetting_Long; } set { GerberLayerTypeDisplaySetting_Long = value; } }

        [DataMember]
        public int ZOrder { get; set; }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 26)]
        public long GerberLayerTypeDisplaySetting_Long { get; set; }

        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("{0}, ", base.ToString());
                log.AppendFormatSafe("Visible: {0}, ", Visible);
                // Only the long member is logged, because the int one is a view of the same value.
                log.AppendFormatSafe("GerberLayerTypeDisplaySetting_Long: {0}, ", GerberLayerTypeDisplaySetting_Long);
                log.AppendFormatSafe("ZOrder: {0}, ", ZOrder);
            }
            catch { }
            return log.ToString();
        }
    }
}
