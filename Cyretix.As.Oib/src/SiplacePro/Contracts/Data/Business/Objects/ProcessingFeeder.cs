/*
 * Data contract for a processing feeder: it maps each FixedProcessingFeederDivision to its
 * ProcessingFeederDivision and stores a type code. The code is stored only in Type_Long. The
 * obsolete Int32 Type property reads and writes through Type_Long, so both element names stay on
 * the wire while a single value is kept. ToString reports the division map and Type_Long.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// A processing feeder is a device providing one or more process materials on the same container for processing.
    /// </summary>
    [DataContract(Name = "ProcessingFeeder", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessingFeeder : IFeeder
    {
        #region ProcessingDivisions

        [DataMember]
        public Dictionary<FixedProcessingFeederDivision, ProcessingFeederDivision> ProcessingDivisions { get; set; }

        #endregion ProcessingDivisions

        #region Type

        /// <summary>
        /// Because it has no Order, it is read before Type_Long (Order 26), so when a message
        /// carries both, the later Type_Long value replaces what this setter wrote.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Type_Long property instead.")]
        public Int32 Type
        {
            // This is a narrowing cast. In an unchecked context only the low 32 bits are kept, so
            // a Type_Long of 5000000000 reads back as 705032704.
            get { return (Int32)this.Type_Long; }
            // Widening an int to a long loses nothing, so reading Type right after this setter
            // returns the same value.
            set { this.Type_Long = value; }
        }

        #endregion Type

        #region Type_Long

        [DataMember(Order = 26)]
        public long Type_Long { get; set; }

        #endregion Type_Long

        #region ToString

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("ProcessingDivisions: {0}, ", this.ProcessingDivisions.Log());
                stringBuilder.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
            }
            catch
            {
            }

            return stringBuilder.ToString();
        }

        #endregion ToString
    }
}
