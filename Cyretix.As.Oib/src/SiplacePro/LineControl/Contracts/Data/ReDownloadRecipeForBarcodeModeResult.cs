/*
 * Reports the outcome of re-downloading a recipe in barcode mode. It carries a success flag,
 * exception text, integrity-check results for placement and printer, repartitioning and
 * setup-change flags, an error code and the download messages. ToString joins every field, ending
 * with the message list rendered by Log, and returns any partial text if formatting throws.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class ReDownloadRecipeForBarcodeModeResult
    {
        [DataMember]
        public bool Succeeded { get; set; }

        [DataMember]
        public string ExceptionMessage { get; set; }

        [DataMember]
        public IntegrityCheckResult IntegrityCheckResult { get; set; }

        [DataMember]
        public bool PlacementPositionsRepartitioned { get; set; }

        [DataMember]
        public bool SetupChanged { get; set; }

        [DataMember]
        public int RepartitioningErrorCode { get; set; }

        /// <summary>
        /// An int code, unlike the typed IntegrityCheckResult above; no meaning is given to its
        /// values here.
        /// </summary>
        [DataMember]
        public int PrinterIntegrityCheckResult { get; set; }

        /// <summary>
        /// Empty for objects built with new, so ToString and callers can iterate it directly.
        /// Deserialization skips the initializer, so an absent element leaves it null.
        /// </summary>
        [DataMember]
        public List<DownloadMessage> DownloadMessages { get; set; } = new List<DownloadMessage>();

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("Succeeded: '{0}',", Succeeded);
                builder.AppendFormatSafe(", ExceptionMessage: '{0}',", ExceptionMessage);
                builder.AppendFormatSafe(", ICResult: '{0}',", IntegrityCheckResult);
                builder.AppendFormatSafe(", PrinterIntegrityCheckResult: '{0}',", PrinterIntegrityCheckResult);
                builder.AppendFormatSafe(", PlacementPositionsRepartitioned: '{0}',", PlacementPositionsRepartitioned);
                builder.AppendFormatSafe(", SetupChanged: '{0}',", SetupChanged);
                builder.AppendFormatSafe(", RepartitioningErrorCode: '{0}',", RepartitioningErrorCode);
                builder.AppendFormatSafe(", DownloadMessages: '{0}'", DownloadMessages.Log());

            }
            catch
            {
            }
            return builder.ToString();
        }

    }
}
