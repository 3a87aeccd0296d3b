/*
 * Data contract for a processing feeder type. It holds a division layout as a list of
 * FixedProcessingFeederDivision, a supported-subclass int, a Y offset, a base type ID in obsolete
 * enum and int forms, and electrical measuring and dip capability values. ProcessingFeeder uses
 * the same FixedProcessingFeederDivision type as its division map keys. ToString lists every
 * member except the obsolete BaseTypeID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Represents a type of processing feeder.
    /// </summary>
    [DataContract(Name = "ProcessingFeederType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessingFeederType : IFeederType
    {
        #region SupportedProcessMaterialSubclasses

        /// <summary>
        /// A plain int with no range check in this class; ToString prints it as a number.
        /// </summary>
        [DataMember]
        public int SupportedProcessMaterialSubclasses { get; set; }

        #endregion SupportedProcessMaterialSubclasses

        #region ProcessingDivisions

        /// <summary>
        /// A List keeps duplicates and the order in which entries were sent. Nothing in this class
        /// checks these entries against a feeder's division map.
        /// </summary>
        [DataMember]
        public List<FixedProcessingFeederDivision> ProcessingDivisions { get; set; }

        #endregion ProcessingDivisions

        #region OffsetTrayTeachingToolY

        [DataMember]
        public double OffsetTrayTeachingToolY { get; set; }

        #endregion OffsetTrayTeachingToolY

        #region BaseTypeID

        /// <summary>
        /// An auto-property separate from BaseTypeID_Int (Order 16), so setting one does not update
        /// the other.
        /// </summary>
        [DataMember]
        [Obsolete]
        public ResourceIDs BaseTypeID { get; set; }

        #endregion BaseTypeID

        #region BaseTypeID_Int

        [DataMember(Order = 16)]
        public int BaseTypeID_Int { get; set; }

        #endregion BaseTypeID_Int

        #region ElectricalMeasuringCapabilities

        /// <summary>
        /// Order 24 here and Order 26 on DipCapabilities place the two capability members after
        /// BaseTypeID_Int, in that order.
        /// </summary>
        [DataMember(Order = 24)]
        public ElectricalMeasuringCapabilities ElectricalMeasuringCapabilities { get; set; }

        #endregion ElectricalMeasuringCapabilities

        #region DipCapabilities

        [DataMember(Order = 26)]
        public DipCapabilities DipCapabilities { get; set; }

        #endregion DipCapabilities

        #region ToString

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Exceptions are swallowed, so a failure partway through returns the text built so
            // far.
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("SupportedProcessMaterialSubclasses: {0}, ", this.SupportedProcessMaterialSubclasses);
                stringBuilder.AppendFormatSafe("ProcessingDivisions: {0}, ", this.ProcessingDivisions.Log());
                stringBuilder.AppendFormatSafe("OffsetTrayTeachingToolY: {0}, ", this.OffsetTrayTeachingToolY);
                stringBuilder.AppendFormatSafe("BaseTypeID_Int: {0}, ", this.BaseTypeID_Int);
                stringBuilder.AppendFormatSafe("ElectricalMeasuringCapabilities: {0}, ", this.ElectricalMeasuringCapabilities);
                stringBuilder.AppendFormatSafe("DipCapabilities: {0}, ", this.DipCapabilities);
            }
            catch
            {
            }

            return stringBuilder.ToString();
        }

        #endregion ToString
    }
}
