/*
 * Reports the outcome of preparing all active recipes again. It carries a success flag, an
 * exception message, whether placement positions were repartitioned along with the related error
 * code, and the download messages. ToString logs each field and swallows formatting failures.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Constants.NamespaceUriData)]
    public class PrepareAllActiveRecipesAgainResult
    {
        [DataMember]
        public bool Succeeded { get; set; }

        [DataMember]
        public string ExceptionMessage { get; set; }

        /// <summary>
        /// Order 1 places this list after the members that have no Order. The empty list exists
        /// only for instances built with new; a deserialized result holds the transmitted list, or
        /// null when the member is absent.
        /// </summary>
        [DataMember(Order = 1)] 
        public List<DownloadMessage> DownloadMessages { get; set; } = new List<DownloadMessage>();

        [DataMember]
        public bool PlacementPositionsRepartitioned { get; set; }

        [DataMember]
        public int RepartitioningErrorCode { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Succeeded: '{0}',", Succeeded);
                sb.AppendFormatSafe(", ExceptionMessage: '{0}',", ExceptionMessage);
                sb.AppendFormatSafe(", PlacementPositionsRepartitioned: '{0}',", PlacementPositionsRepartitioned);
                sb.AppendFormatSafe(", RepartitioningErrorCode: '{0}',", RepartitioningErrorCode);
                sb.AppendFormatSafe(", DownloadMessages: '{0}'", DownloadMessages.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
