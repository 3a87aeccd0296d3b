/*
 * Identifies the glue material of a division by a long reference. An obsolete int property reads
 * and writes the same value.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;
using ExtensionMethods = Cyretix.As.Oib.Common.Utilities.ExtensionMethods;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "GlueDivision", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]   
    public partial class GlueDivision : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// Both members are serialized. GlueMaterial_Long has Order = 26, so its element follows
        /// the unordered int element; when a message carries both, the long setter runs last and
        /// its value is kept. Values outside the int range don't survive the getter's cast.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new GlueMaterial_Long property instead.")]
        public int GlueMaterial { get { return (int) GlueMaterial_Long; } set { GlueMaterial_Long = value; } }

        /// <summary>
        /// This member is available starting from API 6.30.
        /// </summary>
        [DataMember(Order = 26)]
        public long GlueMaterial_Long { get; set; }

        public override string ToString()
        {
            StringBuilder log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("{0}, ", base.ToString());
                log.AppendFormatSafe("GlueMaterial_Long: {0}, ", GlueMaterial_Long);
            }
            catch { }
            return log.ToString();
        }
    }
}
