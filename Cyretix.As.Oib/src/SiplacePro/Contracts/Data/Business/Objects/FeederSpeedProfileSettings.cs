/*
 * Serializable settings object holding feeder cycle times in three int-keyed maps: a plain
 * int-to-int map, an obsolete map with int pairs, and its replacement with long-keyed pairs.
 * ToString reports the base text and only the long-keyed map.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// Feeder speed profile settings
    /// </summary>
    [DataContract(Name = "FeederSpeedProfileSettings", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FeederSpeedProfileSettings : NonServerObjectBase
    {
        /// <summary>
        /// Feeder cycle times
        /// </summary>
        [DataMember]
        public Dictionary<int, int> FeederCycleTimes { get; set; }

        /// <summary>
        /// Feeder cycle times
        /// </summary>
        [DataMember(Order = 8)]
        [Obsolete("Please use the new FeederCycleTimes_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, int>> FeederCycleTimes_CR { get; set; }

        /// <summary>
        /// Feeder cycle times
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, int>> FeederCycleTimes_CR_Long { get; set; }

        /// <summary>
        /// Dumps all property to a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            // Any exception thrown while appending is swallowed by the empty catch, so the text
            // built up to that point is returned instead.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // FeederCycleTimes and the obsolete FeederCycleTimes_CR are never written to the
                // output.
                sb.AppendFormatSafe("FeederCycleTimes_CR_Long: {0}, ", FeederCycleTimes_CR_Long.Log());
            }
            catch {}
            return sb.ToString();
        }
    }
}
