/*
 * Reports the outcome of starting barcode mode. It carries a success flag, exception text, a typed
 * integrity-check result, detailed download results, repartitioning and setup-change flags, an
 * error code, a printer integrity-check code and OID limits. ToString logs most of these, nesting
 * the text of DetailedResults and MaxOIDInfo, and stops silently if formatting throws.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/LineControl/Contracts/Data")]
    public class StartBarcodeModeResult
    {
        [DataMember]
        public bool Succeeded { get; set; }

        [DataMember]
        public string ExceptionMessage { get; set; }

        [DataMember]
        public IntegrityCheckResult ICResult { get; set; }

        [DataMember]
        public DownloadResults DetailedResults { get; set; }

        [DataMember]
        public bool PlacementPositionsRepartitioned { get; set; }

        [DataMember]
        public bool SetupChanged { get; set; }

        [DataMember]
        public int RepartitioningErrorCode { get; set; }

        /// <summary>
        /// Serialized with the result but not included in the ToString log text.
        /// </summary>
        [DataMember]
        public int PrinterIntegrityCheckResult { get; set; }

        /// <summary>
        /// Its own ToString supplies the HighestOID and MaxOidIntCount part of this result's log
        /// line.
        /// </summary>
        [DataMember]
        public OIDInfo MaxOIDInfo { get; set; }
        

        public override string ToString()
        {
            var builder = new StringBuilder();
            try
            {

                builder.AppendFormatSafe("Succeeded: '{0}',", Succeeded);
                builder.AppendFormatSafe(", ExceptionMessage: '{0}',", ExceptionMessage);
                builder.AppendFormatSafe(", DetailedResults: '{0}',", DetailedResults);
                builder.AppendFormatSafe(", MaxOIDInfo: '{0}',", MaxOIDInfo);
                builder.AppendFormatSafe(", ICResult: '{0}',", ICResult);


                builder.AppendFormatSafe(", PlacementPositionsRepartitioned: '{0}',", PlacementPositionsRepartitioned);
                builder.AppendFormatSafe(", SetupChanged: '{0}',", SetupChanged);
                builder.AppendFormatSafe(", RepartitioningErrorCode: '{0}',", RepartitioningErrorCode);
            }
            catch
            {
            }

            return builder.ToString();
        }

    }
}
