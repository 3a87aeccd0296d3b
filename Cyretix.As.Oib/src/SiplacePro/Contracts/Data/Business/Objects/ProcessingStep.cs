/*
 * Data contract for a single processing step: a name, an X/Y/Z offset, an angle, an integer
 * duration, and criticality and step-type codes kept as ints. No member sets an Order, so after
 * the base members the serializer writes all eight alphabetically: Angle, Criticality_Int,
 * Duration, Name, OffsetX, OffsetY, OffsetZ, StepType_Int. ToString lists every member after the
 * base text.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// The smallest individual element of a processing activity.
    /// </summary>
    [DataContract(Name = "ProcessingStep", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProcessingStep : NonServerObjectBase
    {
        #region Name

        [DataMember]
        public String Name { get; set; }

        #endregion Name

        #region OffsetX

        [DataMember]
        public double OffsetX { get; set; }

        #endregion OffsetX

        #region OffsetY

        [DataMember]
        public double OffsetY { get; set; }

        #endregion OffsetY

        #region OffsetZ

        [DataMember]
        public double OffsetZ { get; set; }

        #endregion OffsetZ

        #region Angle

        /// <summary>
        /// No range is enforced here, so any double, including NaN or a negative angle, is stored
        /// and printed as given.
        /// </summary>
        [DataMember]
        public double Angle { get; set; }

        #endregion Angle

        #region Duration

        /// <summary>
        /// An int with no check, so zero or a negative duration is accepted.
        /// </summary>
        [DataMember]
        public int Duration { get; set; }

        #endregion Duration

        #region Criticality_Int

        /// <summary>
        /// The criticality and step-type codes are plain ints with no enum in this class, so any
        /// value is accepted and printed as a number.
        /// </summary>
        [DataMember]
        public int Criticality_Int { get; set; }

        #endregion Criticality_Int

        #region StepType_Int

        [DataMember]
        public int StepType_Int { get; set; }

        #endregion StepType_Int

        #region ToString

        public override string ToString()
        {
            // Exceptions are swallowed, so a failure partway through returns the text built so
            // far.
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("Name: {0}, ", this.Name);
                stringBuilder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                stringBuilder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                stringBuilder.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
                stringBuilder.AppendFormatSafe("Angle: {0}, ", this.Angle);
                stringBuilder.AppendFormatSafe("Duration: {0}, ", this.Duration);
                stringBuilder.AppendFormatSafe("Criticality_Int: {0}, ", this.Criticality_Int);
                stringBuilder.AppendFormatSafe("StepType_Int: {0}, ", this.StepType_Int);
            }
            catch
            {
            }

            return stringBuilder.ToString();
        }

        #endregion
    }
}
