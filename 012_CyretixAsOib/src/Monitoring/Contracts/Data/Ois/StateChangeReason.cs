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
    ///     Represents the reason for a change of the machine state.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = DataContractInformation.Namespace)]
    public class StateChangeReason
    {
        /// <summary>
        ///     Gets or sets AssistId
        /// </summary>
        [DataMember]
        public long AssistId { get; set; }

        /// <summary>
        ///     Gets or sets errorNo
        ///     Error Number, if triggered by an error
        /// </summary>
        [DataMember]
        public string ErrorNo { get; set; }

        /// <summary>
        ///     Gets or sets a list of key/values that represent the descriptions for different culture codes.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> DescriptionTranslations { get; set; }

        /// <summary>
        ///     Convert this instance into a string
        /// </summary>
        /// <returns>
        ///     String representing this instance
        /// </returns>
        public override string ToString()
        {
            // Builds a multi-line text of the reason for logging; failures during formatting are
            // swallowed and the partial text is returned.
            StringBuilder sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafeLine("[StateChangeReason]:");
                sb.AppendFormatSafeLine("AssistId: {0}", this.AssistId);
                sb.AppendFormatSafeLine("ErrorNo: {0}", this.ErrorNo);
                // Calling Log on a null DescriptionTranslations may throw; the catch below then
                // keeps the lines already written and drops this one.
                sb.AppendFormatSafeLine("DescriptionTranslations: {0}", this.DescriptionTranslations.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
