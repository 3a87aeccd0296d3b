/*
 * Data contract for a line's production schedule: the line identifier, a list of schedule
 * elements, comments in three shapes, download settings, the random feeder setup mode in obsolete
 * enum and int forms, and external links. The line value is stored only in Line_Long, and the
 * obsolete Int32 Line property is a view over it. ToString reports Line_Long, the elements,
 * Comments_CR_Long, LineControlDownloadSettings, RandomFeederSetupMode_Int and ExternalLinks, and
 * leaves out Comments and the obsolete members.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Lists the production information of a given line.
    /// </summary>
    [DataContract(Name = "ProductionSchedule", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProductionSchedule : NamedObjectBase
    {
        #region Line

        /// <summary>
        /// Because it has no Order, it deserializes before Line_Long (Order 26), so if both arrive,
        /// Line_Long replaces what this setter wrote.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Line_Long property instead.")]
        public Int32 Line
        {
            // This is a narrowing cast. In an unchecked context a Line_Long of 4294967297 reads
            // back as 1, because only the low 32 bits are kept.
            get { return (Int32)this.Line_Long; }
            set { this.Line_Long = value; }
        }

        #endregion Line

        #region ProductionScheduleElements

        /// <summary>
        /// A List keeps the elements in the order they were sent; it stays null if the element is
        /// absent.
        /// </summary>
        [DataMember]
        public List<ProductionScheduleElement> ProductionScheduleElements { get; set; }

        #endregion ProductionScheduleElements

        #region Comments

        [DataMember]
        public Dictionary<int, String> Comments { get; set; }

        #endregion Comments

        #region LineControlDownloadSettings

        /// <summary>
        /// A plain int with no flag names or range check in this class.
        /// </summary>
        [DataMember(Order = 2)]
        public int LineControlDownloadSettings { get; set; }

        #endregion LineControlDownloadSettings

        #region RandomFeederSetupMode

        [DataMember(Order = 7)]
        [Obsolete()]
        public RandomFeederSetupMode RandomFeederSetupMode { get; set; }

        #endregion RandomFeederSetupMode

        #region Comments_CR

        /// <summary>
        /// Its first pair value is Int32, so a value above 2147483647 fits only in
        /// Comments_CR_Long.
        /// </summary>
        [DataMember(Order = 8)]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        #endregion Comments_CR

        #region ExternalLinks

        [DataMember(Order = 14)]
        public List<ExternalLink> ExternalLinks { get; set; }

        #endregion ExternalLinks

        #region RandomFeederSetupMode_Int

        /// <summary>
        /// This is an auto-property independent of the obsolete RandomFeederSetupMode, so writing
        /// one never updates the other.
        /// </summary>
        [DataMember(Order = 16)]
        public int RandomFeederSetupMode_Int { get; set; }

        #endregion RandomFeederSetupMode_Int

        #region Comments_CR_Long

        /// <summary>
        /// Ties with Line_Long at Order 26, and the tie is broken by name, so Comments_CR_Long is
        /// written first. The full sequence after the unordered members is
        /// LineControlDownloadSettings (2), RandomFeederSetupMode (7), Comments_CR (8),
        /// ExternalLinks (14), RandomFeederSetupMode_Int (16), then these two.
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<Int64, string>> Comments_CR_Long { get; set; }

        #endregion Comments_CR_Long

        #region Line_Long

        [DataMember(Order = 26)]
        public Int64 Line_Long { get; set; }

        #endregion Line_Long

        #region ToString

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Exceptions are swallowed, so a failure partway through returns the text built so
            // far.
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("Line_Long: {0}, ", this.Line_Long);
                stringBuilder.AppendFormatSafe("ProductionScheduleElements: {0}, ", this.ProductionScheduleElements.Log());
                stringBuilder.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                stringBuilder.AppendFormatSafe("LineControlDownloadSettings: {0}, ", this.LineControlDownloadSettings);
                stringBuilder.AppendFormatSafe("RandomFeederSetupMode_Int: {0}, ", this.RandomFeederSetupMode_Int);
                stringBuilder.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
            }
            catch
            {
            }

            return stringBuilder.ToString();
        }

        #endregion ToString
    }
}
