/*
 * Data contract for one division of a processing feeder. It holds a Fixed flag and separate
 * parameter objects for dip-flux, glue, reject-conveyor and generic divisions. Nothing in this
 * class links Fixed to which parameter object is set, or requires that only one be set, so any of
 * them can be null after deserialization. ToString prints every member through that member's own
 * text.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Class the processing feeder into divisions.
    /// </summary>
    [DataContract(Name = "ProcessingFeederDivision", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessingFeederDivision : NonServerObjectBase
    {
        #region Fixed

        [DataMember]
        public Boolean Fixed { get; set; }

        #endregion Fixed

        #region DipFluxDivisionParameters

        [DataMember]
        public DipFluxDivision DipFluxDivisionParameters { get; set; }

        #endregion DipFluxDivisionParameters

        #region GlueDivisionParameters

        [DataMember]
        public GlueDivision GlueDivisionParameters { get; set; }

        #endregion GlueDivisionParameters

        #region RejectConveyorParameters

        /// <summary>
        /// Order 24 here and Order 28 on GenericDivision place these two after the unordered
        /// members, in that sequence.
        /// </summary>
        [DataMember(Order = 24)]
        public RejectFeederDivision RejectConveyorParameters { get; set; }

        #endregion RejectConveyorParameters

        #region GenericDivision

        [DataMember(Order = 28)]
        public GenericProcessingDivision GenericDivision { get; set; }

        #endregion GenericDivision

        #region ToString

        /// <summary>
        /// The parameter objects are passed straight to AppendFormatSafe without Log(), which
        /// differs from the collection members in the neighbouring contracts.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Exceptions are swallowed, so a failure partway through returns the text built so
            // far.
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("Fixed: {0}, ", this.Fixed);
                stringBuilder.AppendFormatSafe("DipFluxDivisionParameters: {0}, ", this.DipFluxDivisionParameters);
                stringBuilder.AppendFormatSafe("GlueDivisionParameters: {0}, ", this.GlueDivisionParameters);
                stringBuilder.AppendFormatSafe("RejectConveyorParameters: {0}, ", this.RejectConveyorParameters);
                stringBuilder.AppendFormatSafe("GenericDivision: {0}, ", this.GenericDivision);
            }
            catch
            {
            }

            return stringBuilder.ToString();
        }

        #endregion ToString
    }
}
