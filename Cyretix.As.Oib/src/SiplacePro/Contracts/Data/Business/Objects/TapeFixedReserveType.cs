/*
 * Data contract for a tape fixed reserve type: a receptacle matrix, a base type identifier held as
 * an obsolete enum and as an int, and feeder speed profile adaptations. ToString writes the base
 * text, the matrix, the int identifier and the adaptations.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TapeFixedReserveType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TapeFixedReserveType : IReserveType
    {
        [DataMember]
        public ReceptacleMatrix ReceptacleMatrix { get; set; }
        [DataMember, Obsolete]
        public ResourceIDs BaseTypeID { get; set; }
        [DataMember(Order = 16)]
        public int BaseTypeID_Int { get; set; }
        /// <summary>
        /// Keys are pairs of ints. KeyValuePair is a struct, so two keys with equal Key and Value
        /// find the same entry, and adding a pair that is already present throws.
        /// </summary>
        [DataMember(Order = 24)]
        public Dictionary<KeyValuePair<int, int>, int> FeederSpeedProfileAdaptations_Int { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("ReceptacleMatrix: {0}, ", this.ReceptacleMatrix);
                builder.AppendFormatSafe("BaseTypeID_Int: {0}, ", this.BaseTypeID_Int);
                builder.AppendFormatSafe("FeederSpeedProfileAdaptations_Int: {0}, ", (this.FeederSpeedProfileAdaptations_Int).Log());
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
