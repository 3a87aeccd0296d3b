namespace Cyretix.As.Oib.Monitoring.Contracts.Data.Ois
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    #endregion

    /// <summary>
    ///     The state change trigger.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = DataContractInformation.Namespace)]
    public class StateChangeTrigger
    {
        /// <summary>
        ///     Gets or sets TimeStamp of Event
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        ///     Gets or sets The state change reasons.
        /// </summary>
        [DataMember(Order = 0)]
        public List<StateChangeReason> StateChangeReasons { get; set; }

        /// <summary>
        ///     Convert this instance into a string
        /// </summary>
        /// <returns>
        ///     String representing this instance
        /// </returns>
        public override string ToString()
        {
            // Builds a multi-line text of the trigger for logging; failures during formatting are
            // swallowed and the partial text is returned.
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafeLine("[StateChangeTrigger]:");
                sb.AppendFormatSafeLine("TimeStamp: {0}", this.TimeStamp);
                sb.AppendFormatSafeLine("StateChangeReasons: {0}", this.StateChangeReasons.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }

        /// <summary>
        ///     Converts time elements to UTC
        /// </summary>
        internal void ConvertTimesToUTC()
        {
            // ToUniversalTime treats a Kind of Unspecified as local time and leaves a Utc value
            // unchanged, so calling this twice on a Utc value is harmless but an Unspecified UTC
            // value would be shifted.
            this.TimeStamp = this.TimeStamp.ToUniversalTime();
        }
    }
}
