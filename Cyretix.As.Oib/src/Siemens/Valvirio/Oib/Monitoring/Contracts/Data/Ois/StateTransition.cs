namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois {
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
    using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

    /// <summary>
    /// State transition of the Station
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.Monitoring.Contracts.Constants.NamespaceUriData, Name = "StateTransition")]
    [Serializable]
    public sealed class StateTransition {

        #region Members

        /// <summary>
        /// Gets or sets the conveyor.
        /// </summary>
        /// <value>The conveyor.</value>
        [DataMember(Order = 0)]
        [Obsolete("Please use ConveyorInt instead")]
        public ConveyorType Conveyor;

        /// <summary>
        /// Integer replacement for Conveyor. It holds the enum's numeric value, so values unknown
        /// to ConveyorType can still travel.
        /// </summary>
        [DataMember(Order = 1)]
        public int ConveyorInt;

        /// <summary>
        /// Gets or sets the processing area.
        /// </summary>
        /// <value>The processing area.</value>
        [DataMember(Order = 0)]
        public byte ProcessingArea;

        /// <summary>
        /// Legacy enum kept for older peers; StationStateInt supersedes it once
        /// FillNewPropertiesForOldMonService has run.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use StationStateInt instead")]
        public StationStateType StationState;

        [DataMember(Order = 1)]
        public int StationStateInt;

        #endregion Members

        #region Methods

        /// <summary>
        /// Fills the new properties for old mon service.
        /// </summary>
        public void FillNewPropertiesForOldMonService()
        {
            // The new field is filled only while it is still 0 and the legacy enum is nonzero, so
            // a value sent explicitly by a newer peer is kept. A legacy value of 0 cannot be told
            // apart from unset.
            if (this.StationStateInt == 0 && this.StationState != 0)
            {
                StationStateInt = (int)this.StationState;
            }
            // Same rule for Conveyor: for example, a legacy enum with numeric value 2 and
            // ConveyorInt 0 ends with ConveyorInt 2.
            if (this.ConveyorInt == 0 && this.Conveyor != 0)
            {
                ConveyorInt = (int)this.Conveyor;
            }
        }

        /// <summary>Returns a <see cref="string"/> that represents this instance.</summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString() {
            StringBuilder builder = new StringBuilder();
            try {
                builder.AppendFormatSafeLine("[StateTransition]:");
                // Only the integer fields are printed; the obsolete enums are not shown, so run
                // the fill method first to see legacy data.
                builder.AppendFormatSafeLine("ConveyorInt: {0}", this.ConveyorInt);
                builder.AppendFormatSafeLine("ProcessingArea: {0}", this.ProcessingArea);
                builder.AppendFormatSafeLine("StationStateInt: {0}", this.StationStateInt);
            }
            catch { }
            return builder.ToString();
        }

        #endregion Methods
    }
}
