namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Ois
{
    #region

    using System;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    #endregion

    /// <summary>
    ///     Represents the rejects that can occur in the edge of a specific component.
    /// </summary>
    [Serializable]
    [DataContract(Name = "RejectInfo", Namespace = DataContractInformation.Namespace)]
    public class RejectInfo
    {

        /// <summary>
        ///     Component absence after pick position
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ComponentAbsenceAfterPick_Int instead")]
        public short ComponentAbsenceAfterPick = -1;

        /// <summary>
        ///     Component absence before place position
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ComponentAbsenceAfterPick_Int instead")]
        public short ComponentAbsenceBeforePlace = -1;

        /// <summary>
        ///     Component material defect
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ComponentMaterialDefect_Int instead")]
        public short ComponentMaterialDefect = -1;

        /// <summary>
        ///     Component presence after place position
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ComponentPresenceAfterPlace_Int instead")]
        public short ComponentPresenceAfterPlace = -1;

        /// <summary>
        ///     Dropped error
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use DroppedError_Int instead")]
        public short DroppedError = -1;

        /// <summary>
        ///     Identification error.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use IdentError_Int instead")]
        public short IdentError = -1;

        /// <summary>
        ///     Pickup retries counter.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use PickupRetries_Int instead")]
        public short PickupRetries = -1;

        /// <summary>
        ///     Treatment error
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use TreatmentError_Int instead")]
        public short TreatmentError = -1;

        /// <summary>
        ///     Component absence after pick position
        /// </summary>
        [DataMember(Order = 0)]
        public int ComponentAbsenceAfterPick_Int { get; set; } = -1;

        /// <summary>
        ///     Component absence before place position
        /// </summary>
        [DataMember(Order = 0)]
        public int ComponentAbsenceBeforePlace_Int { get; set; } = -1;

        /// <summary>
        ///     Component material defect
        /// </summary>
        [DataMember(Order = 0)]
        public int ComponentMaterialDefect_Int { get; set; } = -1;

        /// <summary>
        ///     Component presence after place position
        /// </summary>
        [DataMember(Order = 0)]
        public int ComponentPresenceAfterPlace_Int { get; set; } = -1;

        /// <summary>
        ///     Dropped error
        /// </summary>
        [DataMember(Order = 0)]
        public int DroppedError_Int { get; set; } = -1;

        /// <summary>
        ///     Identification error.
        /// </summary>
        [DataMember(Order = 0)]
        public int IdentError_Int { get; set; } = -1;

        /// <summary>
        ///     Pickup retries counter.
        /// </summary>
        [DataMember(Order = 0)]
        public int PickupRetries_Int { get; set; } = -1;

        /// <summary>
        ///     Treatment error
        /// </summary>
        [DataMember(Order = 0)]
        public int TreatmentError_Int { get; set; } = -1;

        /// <summary>
        /// Copies the legacy short counters into their int counterparts so readers of the _Int
        /// members see the values sent by a service that only fills the short fields. Every short
        /// value widens to int without loss, so a short of -1 stays -1. Calling this after the _Int
        /// members were set overwrites them with the short values.
        /// </summary>
        public void FillNewPropertiesForOldMonService()
        {
            // Copy the old properties in the new ones in order to be available for cleints.

            this.ComponentAbsenceAfterPick_Int = this.ComponentAbsenceAfterPick;
            // The obsolete ComponentAbsenceBeforePlace attribute names
            // ComponentAbsenceAfterPick_Int, but the value is carried into
            // ComponentAbsenceBeforePlace_Int, matching by field name.
            this.ComponentAbsenceBeforePlace_Int = this.ComponentAbsenceBeforePlace;
            this.ComponentMaterialDefect_Int = this.ComponentMaterialDefect;
            this.ComponentPresenceAfterPlace_Int = this.ComponentPresenceAfterPlace;
            this.DroppedError_Int = this.DroppedError;
            this.IdentError_Int = this.IdentError;
            this.PickupRetries_Int = this.PickupRetries;
            this.TreatmentError_Int = this.TreatmentError;
        }

        #region Public Methods and Operators

        /// <summary>
        ///     Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        ///     A System.String that represents the current System.Object.
        /// </returns>
        public override string ToString()
        {
            // Only the int members are printed, so the legacy short fields never appear in the
            // output.
            var sb = new StringBuilder();

            // Any exception while formatting is swallowed and whatever was appended so far is
            // returned, so logging an instance never throws.
            try
            {
                sb.AppendFormatSafeLine("[RejectInfo]:");
                sb.AppendFormatSafeLine("ComponentAbsenceAfterPick: {0}", this.ComponentAbsenceAfterPick_Int);
                sb.AppendFormatSafeLine("ComponentAbsenceBeforePlace: {0}", this.ComponentAbsenceBeforePlace_Int);
                sb.AppendFormatSafeLine("ComponentMaterialDefect: {0}", this.ComponentMaterialDefect_Int);
                // The print order differs from the declaration order; TreatmentError comes right
                // after ComponentMaterialDefect here.
                sb.AppendFormatSafeLine("TreatmentError: {0}", this.TreatmentError_Int);
                sb.AppendFormatSafeLine("DroppedError: {0}", this.DroppedError_Int);
                sb.AppendFormatSafeLine("ComponentPresenceAfterPlace: {0}", this.ComponentPresenceAfterPlace_Int);
                sb.AppendFormatSafeLine("IdentError: {0}", this.IdentError_Int);
                sb.AppendFormatSafeLine("PickupRetries: {0}", this.PickupRetries_Int);
            }
            catch
            {
            }

            return sb.ToString();
        }

        #endregion
    }
}
