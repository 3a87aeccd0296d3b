/*
 * Carries a printer setup record over a data contract, adding a line reference, comment texts and
 * external links to the named base object. The obsolete int Line is only a view onto Line_Long,
 * and ToString reports only the long-based members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = @"PrinterSetup", Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterSetup
        : NamedObjectBase
    {
        /// <summary>
        /// The getter narrows Line_Long to int with an explicit cast, so a line value outside the
        /// int range does not survive a trip through this property.
        /// </summary>
        [DataMember()]
        [Obsolete(@"Please use the new Line_Long property instead.")]
        public int Line
        {
            get { return (int) Line_Long; }
            set { Line_Long = (int) value; }
        }
        [DataMember()]
        [Obsolete(@"Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }
        [DataMember()]
        public List<ExternalLink> ExternalLinks { get; set; }
        /// <summary>
        /// Members with Order 26 are written after the unordered ones, alphabetically among
        /// themselves, so Line is read before Line_Long and the value of Line_Long is the one kept.
        /// </summary>
        [DataMember(Order = 26)] 
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }
        [DataMember(Order = 26)] 
        public long Line_Long { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe(@"{0}, ", base.ToString());
                builder.AppendFormatSafe(@"Line_Long: {0}, ", Line_Long);
                builder.AppendFormatSafe(@"Comments_CR_Long: {0}, ", ((object) Comments_CR_Long).Log());
                builder.AppendFormatSafe(@"ExternalLinks: {0}, ", ((object) ExternalLinks).Log());
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
