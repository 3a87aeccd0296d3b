/*
 * Describes one alternative part as a data contract with a log formatter. Its only logic is the
 * Component property, which reads and writes the 64-bit Component_Long, so both contract members
 * refer to one stored number.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace =
          "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/",
        Name = "AlternativeComponent")]
    public class AlternativeComponent : NonServerObjectBase
    {
        /// <summary>
        /// The getter narrows with a plain cast, so in an unchecked context a value above
        /// int.MaxValue wraps: 5000000000 reads back as 705032704. The setter widens without loss.
        /// Component has no Order and is read before Component_Long (Order 26), so when a payload
        /// carries both, the long value wins.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Component_Long property instead.")]
        public int Component
        {
            get { return (int)Component_Long; }
            set { Component_Long = value; }
        }

        [DataMember]
        public PlacementOffset PlacementOffset { get; set; }

        [DataMember]
        public int ComponentShape { get; set; }

        [DataMember]
        public IFeederType DefaultFeederType { get; set; }

        [DataMember]
        public IReserveType DefaultReserveType { get; set; }

        [DataMember(Order = 7)]
        public bool TeachPosition { get; set; }

        [DataMember(Order = 26)]
        public Int64 Component_Long { get; set; }

        /// <summary>
        /// Logs Component_Long rather than the obsolete int view, so large identifiers appear
        /// unwrapped.
        /// </summary>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            try
            {

                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Component_Long: {0}, ", Component_Long);
                result.AppendFormatSafe("PlacementOffset: {0}, ", PlacementOffset);
                result.AppendFormatSafe("TeachPosition: {0}, ", TeachPosition);
                result.AppendFormatSafe("ComponentShape: {0}, ", ComponentShape);
                result.AppendFormatSafe("DefaultFeederType: {0}, ", DefaultFeederType);
                result.AppendFormatSafe("DefaultReserveType: {0}, ", DefaultReserveType);
            }
            catch { }
            return result.ToString();
        }

    }

}
